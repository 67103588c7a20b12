/*
 * Builds a byte stream by appending each value's bytes to a growing list; GetData copies the bytes
 * out as an array, and Clear empties the list for reuse. Strings are written as UTF-16 followed by
 * two zero bytes, which ReadString reads as its end marker.
 */
using System;
using System.Collections;

[Serializable]
public class WriteData
{
	ArrayList buffer;
	public int PacketSize
	{
		get { return buffer.Count; }
	}

	public WriteData()
	{
		buffer = new ArrayList();
	}

	public void Write(byte val)
	{
		byte[] b = new byte[1];
		b[0] = val;
		buffer.AddRange(b);
	}

	public void Write(short val)
	{
		byte[] b = BitConverter.GetBytes(val);
		buffer.AddRange(b);
	}

	public void Write(int val)
	{
		byte[] b = BitConverter.GetBytes(val);
		buffer.AddRange(b);
	}

	public void Write(long val)
	{
		byte[] b = BitConverter.GetBytes(val);
		buffer.AddRange(b);
	}

	public void Write(float val)
	{
		byte[] b = BitConverter.GetBytes(val);
		buffer.AddRange(b);
	}

	public void Write(double val)
	{
		byte[] b = BitConverter.GetBytes(val);
		buffer.AddRange(b);
	}

	public void Write(string val)
	{
		byte[] b = System.Text.Encoding.Unicode.GetBytes(val);
		buffer.AddRange(b);
		// The short 0 adds the zero char, so "ab" becomes four text bytes plus two, six in all.
		Write((short)0);
	}

	public byte[] GetData()
	{
		return (byte[])buffer.ToArray(typeof(byte));
	}

	public void Clear()
	{
		buffer.Clear();
	}
}

/*
 * A forward-only cursor over a byte array: SetBuffer installs the array and rewinds, each Read
 * call converts the bytes at the cursor and moves past them, and CanRead reports whether bytes
 * remain.
 */
using System;
using System.Text;

[Serializable]
public class ReadData
{
	byte[] buffer;
	int begin;
	int packetSize;
	public bool CanRead()
	{
		return packetSize > begin;
	}
	public int PacketSize
	{
		get { return packetSize; }
	}
	public ReadData()
	{
		begin = 0;
	}
	public byte ReadByte()
	{
		++begin;
		return buffer[begin - 1];
	}
	public short ReadShort()
	{
		begin += 2;
		return BitConverter.ToInt16(buffer, begin - 2);
	}
	public int ReadInt()
	{
		// The cursor advances first and the value comes from the four bytes just passed; with
		// begin at 0, the int is taken from bytes 0 to 3 and begin becomes 4.
		begin += 4;
		return BitConverter.ToInt32(buffer, begin - 4);
	}
	public long ReadLong()
	{
		begin += 8;
		return BitConverter.ToInt64(buffer, begin - 8);
	}
	public float ReadFloat()
	{
		begin += 4;
		return BitConverter.ToSingle(buffer, begin - 4);
	}
	public double ReadDouble()
	{
		begin += 8;
		return BitConverter.ToDouble(buffer, begin - 8);
	}
	public char ReadChar()
	{
		begin += 2;
		return BitConverter.ToChar(buffer, begin - 2);
	}
	public string ReadString()
	{
		var sb = new StringBuilder();
		// The zero char ends the string and is consumed but not kept, so "ab" spans six bytes.
		for (var c = this.ReadChar(); c != '\0'; c = this.ReadChar())
		{
			sb.Append(c);
		}
		return sb.ToString();
	}
	public void SetBuffer(byte[] bytes)
	{
		if (bytes == null)
		{
			Clean();
			return;
		}
		buffer = bytes;
		packetSize = bytes.Length;
		begin = 0;
	}
	public void Clean()
	{
		buffer = null;
		packetSize = 0;
		begin = 0;
	}
}

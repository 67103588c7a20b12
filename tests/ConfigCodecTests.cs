/*
 * Checks the WriteData/ReadData pair: reading past the end throws, strings end with a zero char,
 * and SetBuffer(null) empties the reader.
 */
using System;
using Xunit;

public class ConfigCodecTests
{
	[Fact]
	public void ReadDataStopsAtTheEnd()
	{
		var wd = new WriteData();
		wd.Write("ab");
		var rd = new ReadData();
		rd.SetBuffer(wd.GetData());
		Assert.Equal(6, rd.PacketSize);
		Assert.Equal("ab", rd.ReadString());
		Assert.False(rd.CanRead());
		Assert.ThrowsAny<Exception>(() => rd.ReadInt());
	}

	[Fact]
	public void StringEndsAtItsZeroChar()
	{
		var wd = new WriteData();
		wd.Write("");
		wd.Write("x");
		wd.Write(7);
		var rd = new ReadData();
		rd.SetBuffer(wd.GetData());
		// "" takes 2 bytes, just its zero char; "x" takes 4, and the int takes 4. By the same
		// count, "ab" in the first test is 6.
		Assert.Equal(2 + 4 + 4, rd.PacketSize);
		Assert.Equal("", rd.ReadString());
		Assert.Equal("x", rd.ReadString());
		Assert.Equal(7, rd.ReadInt());
		Assert.Throws<ArgumentNullException>(() => wd.Write((string)null));
	}

	[Fact]
	public void SetBufferNullEmptiesTheReader()
	{
		var rd = new ReadData();
		rd.SetBuffer(BitConverter.GetBytes(5));
		Assert.True(rd.CanRead());
		rd.SetBuffer(null);
		Assert.Equal(0, rd.PacketSize);
		Assert.False(rd.CanRead());
		rd.SetBuffer(BitConverter.GetBytes(5));
		Assert.Equal(5, rd.ReadInt());
	}
}

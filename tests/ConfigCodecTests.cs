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
	}
}

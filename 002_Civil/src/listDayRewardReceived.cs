/*
 * Wraps a single int dayIndex so it can sit in packet lists. Read and Write each move only that
 * one value.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listDayRewardReceived : ProtocolBase
{
    public listDayRewardReceived()
    {
    }

	public int dayIndex { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		dayIndex = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(dayIndex);
	}
}

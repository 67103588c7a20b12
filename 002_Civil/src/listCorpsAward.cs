/*
 * Serializes an award entry as a long awardId followed by awardType and num as ints. Read and
 * Write keep this order so each value lands back in the field it came from.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listCorpsAward : ProtocolBase
{
    public listCorpsAward()
    {
    }

	// 编号
	public long awardId { get; set; }

	public int awardType { get; set; }

	public int num { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		awardId = rnp.ReadLong();
		awardType = rnp.ReadInt();
		num = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(awardId);
		wnp.Write(awardType);
		wnp.Write(num);
	}
}

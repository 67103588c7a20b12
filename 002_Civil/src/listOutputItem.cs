/*
 * An item output entry: model id, numb, a quality byte and a long overTime, read and written in
 * that order. overTime is the only long, read with ReadLong to pair with Write's long overload.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listOutputItem : ProtocolBase
{
    public listOutputItem()
    {
    }

	// 物品模板id
	public int itemModelId { get; set; }

	public int numb { get; set; }

	public byte quality { get; set; }

	public long overTime { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		itemModelId = rnp.ReadInt();
		numb = rnp.ReadInt();
		quality = rnp.ReadByte();
		overTime = rnp.ReadLong();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(itemModelId);
		wnp.Write(numb);
		wnp.Write(quality);
		wnp.Write(overTime);
	}
}

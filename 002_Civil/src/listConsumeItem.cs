/*
 * Pairs an item model id with a consumed amount, both ints. They are written and read in that
 * order so the two values never swap places in the packet.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listConsumeItem : ProtocolBase
{
    public listConsumeItem()
    {
    }

	// 物品模板id
	public int itemModelId { get; set; }

	// 消耗量
	public int number { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		itemModelId = rnp.ReadInt();
		number = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(itemModelId);
		wnp.Write(number);
	}
}

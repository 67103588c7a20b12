/*
 * Carries one shop good: an id, a state byte, two price ids and a float discount, serialized in
 * that order by matching Read and Write.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listDayGoods : ProtocolBase
{
    public listDayGoods()
    {
    }

	// 商品ID
	public int goodId { get; set; }

	// 商品状态
	public byte state { get; set; }

	// 商品原价
	public int originConsumeId { get; set; }

	// 商品现价
	public int currentConsumeId { get; set; }

	// 商品折扣
	public float discount { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		goodId = rnp.ReadInt();
		state = rnp.ReadByte();
		originConsumeId = rnp.ReadInt();
		currentConsumeId = rnp.ReadInt();
		// discount is the only float here and is read last. Write must also emit it last, or the
		// ints before it are misread.
		discount = rnp.ReadFloat();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(goodId);
		wnp.Write(state);
		wnp.Write(originConsumeId);
		wnp.Write(currentConsumeId);
		wnp.Write(discount);
	}
}

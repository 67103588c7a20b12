// Module 2018 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Carries module 2018 shop and month-card messages. C2018_CG_GET_GOODS_1001 sends only its header.
/// C2018_GC_GET_GOODS answers under 1002 with a status, a recharge diamond int and a count-prefixed
/// list of goods that read and write themselves. The two month-card replies carry only their
/// header.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2018_GC_GET_GOODS : ProtocolBase
{
	public const int CmdKey = 20181002;
	public short status { get; set; }
	public int rechargeDiamond { get; set; }
	public listGoods[] goodsList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		rechargeDiamond = rnp.ReadInt();
		// The array is sized from the count short; each element is then filled in wire order, so a
		// zero count leaves an empty, non-null array.
		goodsList = new listGoods[rnp.ReadShort()];
		for (int i = 0; i < goodsList.Length; i++)
		{
			goodsList[i] = new listGoods();
			goodsList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2018);
		wnp.Write((short)1002);
		wnp.Write(status);
		wnp.Write(rechargeDiamond);
		// A null goodsList is written as count 0 and returns from Read as an empty array.
		int count = goodsList == null ? 0 : goodsList.Length;
		wnp.Write((short)count);
		for (int i = 0; i < count; i++)
			goodsList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2018_GC_GET_MONTH_CARD_INFO : ProtocolBase
{
	public const int CmdKey = 20181004;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2018);
		wnp.Write((short)1004);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2018_GC_RECEIVE_MONTH_CARD_REWARD : ProtocolBase
{
	public const int CmdKey = 20181006;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2018);
		wnp.Write((short)1006);
	}
}

/// <summary>Asks for the recharge shop (the goods bought so far); answered by C2018_GC_GET_GOODS.</summary>
public class C2018_CG_GET_GOODS_1001 : ProtocolBase
{
	public override void Read(ReadNetPacket rnp)
	{
		// The request is header only: command 1001, one below the reply's 1002.
		rnp.ReadShort();
		rnp.ReadShort();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2018);
		wnp.Write((short)1001);
	}
}

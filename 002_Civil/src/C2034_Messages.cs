// Module 2034 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2034_CG_GOLDENTOUCH_MAIN_6570 : ProtocolBase
{
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2034);
		wnp.Write((short)6570);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2034_CG_GOLDENTOUCH_USE_6572 : ProtocolBase
{
	public byte type { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		type = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2034);
		wnp.Write((short)6572);
		wnp.Write(type);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2034_GC_GOLDENTOUCH_MAIN : ProtocolBase
{
	public const int CmdKey = 20346571;

	public short status { get; set; }
	/// <summary>The uses left today, the diamonds the next use costs and the gold it gives.</summary>
	public int leftCount { get; set; }
	public int diamond { get; set; }
	public int gold { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		leftCount = rnp.ReadInt();
		diamond = rnp.ReadInt();
		gold = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2034);
		wnp.Write((short)6571);
		wnp.Write(status);
		wnp.Write(leftCount);
		wnp.Write(diamond);
		wnp.Write(gold);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2034_GC_GOLDENTOUCH_USE : ProtocolBase
{
	public const int CmdKey = 20346573;

	public short status { get; set; }
	/// <summary>Each touch of the use: the gold got, its crit and the diamonds paid.</summary>
	public listGoldenTouch[] goldenTouchList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		goldenTouchList = new listGoldenTouch[rnp.ReadShort()];
		for (int i = 0; i < goldenTouchList.Length; i++)
		{
			goldenTouchList[i] = new listGoldenTouch();
			goldenTouchList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2034);
		wnp.Write((short)6573);
		wnp.Write(status);
		int count = goldenTouchList == null ? 0 : goldenTouchList.Length;
		wnp.Write((short)count);
		for (int i = 0; i < count; i++)
			goldenTouchList[i].Write(wnp);
	}
}

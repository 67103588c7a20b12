// Module 2066 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// All three gift replies read and write just the two header shorts, module first, and hold no
/// properties. Code that handles one of them can therefore only learn which reply arrived.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2066_GC_ADD_RECHARGE_GIFT : ProtocolBase
{
	public const int CmdKey = 20661006;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2066);
		wnp.Write((short)1006);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2066_GC_BUY_RECHARGE_GIFT : ProtocolBase
{
	/// <summary>
	/// 20661004 is module 2066 with command 1004. The add reply uses 1006 and the get reply uses
	/// 1002, each the same number its Write sends.
	/// </summary>
	public const int CmdKey = 20661004;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2066);
		wnp.Write((short)1004);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2066_GC_GET_RECHARGE_GIFTS : ProtocolBase
{
	public const int CmdKey = 20661002;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2066);
		wnp.Write((short)1002);
	}
}

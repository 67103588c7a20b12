// Module 2063 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// On all three replies, Read and Write touch only the header: the module short, then the command
/// short, with no body fields. The CmdKey constant is the one thing that tells these classes apart.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2063_GC_VIP_SHOP_CAN_BUY : ProtocolBase
{
	/// <summary>
	/// 20631009 splits into module 2063 and command 1009. The refresh and resident keys end in 1008
	/// and 1006, and each matches the command its own Write sends.
	/// </summary>
	public const int CmdKey = 20631009;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2063);
		wnp.Write((short)1009);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2063_GC_VIP_SHOP_REFRESH : ProtocolBase
{
	public const int CmdKey = 20631008;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2063);
		wnp.Write((short)1008);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2063_GC_VIP_SHOP_RESIDENT : ProtocolBase
{
	public const int CmdKey = 20631006;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2063);
		wnp.Write((short)1006);
	}
}

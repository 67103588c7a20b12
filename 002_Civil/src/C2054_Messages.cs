// Module 2054 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// None of these replies has any fields. Read takes only the module and command shorts, in that
/// order, and Write puts out the same two, so a Write followed by a Read leaves nothing behind.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2054_GC_RICH_DIAL : ProtocolBase
{
	public const int CmdKey = 20541002;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2054);
		wnp.Write((short)1002);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2054_GC_RICH_REPLACE_DIAL : ProtocolBase
{
	/// <summary>
	/// The commands here are 1002, 1004 and 1005. This key splits into module 2054 and command
	/// 1005, the value Write sends after the module.
	/// </summary>
	public const int CmdKey = 20541005;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2054);
		wnp.Write((short)1005);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2054_GC_RICH_TURN : ProtocolBase
{
	public const int CmdKey = 20541004;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2054);
		wnp.Write((short)1004);
	}
}

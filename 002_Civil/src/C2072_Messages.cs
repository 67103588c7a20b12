// Module 2072 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// These three task replies carry a header only. Read skips the module and command shorts, Write
/// emits them, and neither handles any further field.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2072_GC_SERVER_TASK_GET_LIST : ProtocolBase
{
	/// <summary>
	/// 20721002 splits into module 2072 and command 1002. Submit and update follow with 1004 and
	/// 1006, the commands their Write methods send.
	/// </summary>
	public const int CmdKey = 20721002;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	/// <summary>
	/// DoNotToLua keeps this pair of methods out of what is exported to Lua, while the class itself
	/// is exported.
	/// </summary>
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2072);
		wnp.Write((short)1002);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2072_GC_SERVER_TASK_SUBMIT : ProtocolBase
{
	public const int CmdKey = 20721004;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2072);
		wnp.Write((short)1004);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2072_GC_SERVER_TASK_UPDATE : ProtocolBase
{
	public const int CmdKey = 20721006;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2072);
		wnp.Write((short)1006);
	}
}

// Protocol messages of module 2006 that the game names and the first commit lacks; fields are those
// its callers use, read and written in one order after the (module, command) header.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2006_GC_APPLY_MATCH_QUALIFYING : ProtocolBase
{
	/// <summary>
	/// CmdKey is the module times 10000 plus the command, so 2006 * 10000 + 1040 gives 20061040,
	/// the same pair of shorts that Write emits.
	/// </summary>
	public const int CmdKey = 20061040;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// This message has no body, so Read only consumes the module and command shorts and leaves
		// the reader just past the header.
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2006); wnp.Write((short)1040);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2006_GC_GET_SEASON_HISTROY_INFO : ProtocolBase
{
	/// <summary>
	/// The key follows the same rule, so 2006 and 1034 give 20061034.
	/// </summary>
	public const int CmdKey = 20061034;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2006); wnp.Write((short)1034);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2006_GC_PUSH_SEASON_REWARDS : ProtocolBase
{
	public const int CmdKey = 20061038;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// Read discards the two header values without comparing them to 2006 and 1038, so any
		// check against the expected pair has to happen before Read is called.
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2006); wnp.Write((short)1038);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2006_GC_RECEIVE_SEASON_REWARDS : ProtocolBase
{
	public const int CmdKey = 20061036;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2006); wnp.Write((short)1036);
	}
}

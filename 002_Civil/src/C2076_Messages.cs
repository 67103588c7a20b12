// Module 2076 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2076_GC_CONTEST_DICE : ProtocolBase
{
	/// <summary>
	/// Header-only reply 20761016 (2076*10000+1016): Read consumes the module and command shorts
	/// and nothing past them.
	/// </summary>
	public const int CmdKey = 20761016;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1016);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2076_GC_CONTEST_PUSH_READY_DICE : ProtocolBase
{
	/// <summary>
	/// Only module 2076 and command 1014 are carried; Write sends those two shorts and no body.
	/// </summary>
	public const int CmdKey = 20761014;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1014);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2076_GC_CONTEST_RECEIVE_CHAMPION_REWARD : ProtocolBase
{
	/// <summary>
	/// Command 1020 has no fields, so both directions handle the header alone.
	/// </summary>
	public const int CmdKey = 20761020;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1020);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2076_GC_CONTEST_RECEIVE_GUESS_REWARD : ProtocolBase
{
	/// <summary>
	/// Under command 1018, Read and Write again stop after the module and command.
	/// </summary>
	public const int CmdKey = 20761018;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1018);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2076_GC_GET_CONTEST_ENTRY : ProtocolBase
{
	/// <summary>
	/// Key 20761024, with a body that is empty on both sides.
	/// </summary>
	public const int CmdKey = 20761024;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1024);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2076_GC_GET_CONTEST_IS_STARTING : ProtocolBase
{
	/// <summary>
	/// Command 1028 carries no data beyond the header pair.
	/// </summary>
	public const int CmdKey = 20761028;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1028);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2076_GC_PUSH_BATTLE_WIN : ProtocolBase
{
	/// <summary>
	/// A push under command 1022 with no fields, read and written as the header alone.
	/// </summary>
	public const int CmdKey = 20761022;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1022);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2076_GC_PUSH_ENEMY_GIVE_UP : ProtocolBase
{
	/// <summary>
	/// Command 1026, the last header-only message of module 2076.
	/// </summary>
	public const int CmdKey = 20761026;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1026);
	}
}

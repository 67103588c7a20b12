// Module 2032 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2032_GC_ADD_MONERY_REWARD : ProtocolBase
{
	/// <summary>
	/// This reply carries only its header, module 2032 and command 3212, which combine to 20323212.
	/// Read consumes just those two shorts.
	/// </summary>
	public const int CmdKey = 20323212;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2032);
		wnp.Write((short)3212);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2032_GC_BATTLE_ACTIVITY_INFO : ProtocolBase
{
	/// <summary>
	/// Header-only: 2032 * 10000 + 3202 = 20323202. No field follows, so Read and Write each touch
	/// two shorts.
	/// </summary>
	public const int CmdKey = 20323202;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2032);
		wnp.Write((short)3202);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2032_GC_BATTLE_ACTIVITY_RANKLIST : ProtocolBase
{
	/// <summary>
	/// Also header-only, with command 3204 and the key 20323204. The command numbers in this module
	/// are not consecutive, so each key must be checked against its own Write literal.
	/// </summary>
	public const int CmdKey = 20323204;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2032);
		wnp.Write((short)3204);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2032_GC_CHANGE_STRATEGOS : ProtocolBase
{
	/// <summary>
	/// Header-only reply for command 3211; 20323211 is its key.
	/// </summary>
	public const int CmdKey = 20323211;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2032);
		wnp.Write((short)3211);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2032_GC_GZ_RESULT : ProtocolBase
{
	/// <summary>
	/// Header-only reply for command 3216; the key 20323216 must match the second short in Write.
	/// </summary>
	public const int CmdKey = 20323216;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2032);
		wnp.Write((short)3216);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2032_GC_MASTER_BATTLE_RESULT : ProtocolBase
{
	/// <summary>
	/// Header-only reply for command 3207, key 20323207.
	/// </summary>
	public const int CmdKey = 20323207;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2032);
		wnp.Write((short)3207);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2032_GC_REQUEST_START_BATTLE : ProtocolBase
{
	/// <summary>
	/// Header-only reply for command 3206, key 20323206.
	/// </summary>
	public const int CmdKey = 20323206;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2032);
		wnp.Write((short)3206);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2032_GC_TOWER_UPGRADE : ProtocolBase
{
	/// <summary>
	/// Header-only reply for command 3209, key 20323209.
	/// </summary>
	public const int CmdKey = 20323209;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2032);
		wnp.Write((short)3209);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2032_GC_WAVE_BEGIN : ProtocolBase
{
	/// <summary>
	/// Header-only reply for command 3215, key 20323215.
	/// </summary>
	public const int CmdKey = 20323215;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2032);
		wnp.Write((short)3215);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2032_GC_WAVE_END : ProtocolBase
{
	/// <summary>
	/// Header-only reply for command 3213, key 20323213. Like every other class in this module, it
	/// declares no body fields at all.
	/// </summary>
	public const int CmdKey = 20323213;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2032);
		wnp.Write((short)3213);
	}
}

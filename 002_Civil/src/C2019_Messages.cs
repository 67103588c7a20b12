// Module 2019 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Defines the module 2019 replies as header-only packets. Each Write emits module 2019 and its
/// command and nothing more. Each Read consumes the same two shorts and reads no fields, so the
/// class alone tells the receiver which event arrived. The CmdKey values follow module times 10000
/// plus command; for example, 2019 * 10000 + 1017 gives 20191017.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2019_GC_CHAOS_CHEST : ProtocolBase
{
	public const int CmdKey = 20191017;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2019);
		wnp.Write((short)1017);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2019_GC_CHAOS_SYSTEM_INFO : ProtocolBase
{
	/// <summary>
	/// 20191002; Write sends 1002 as its command short.
	/// </summary>
	public const int CmdKey = 20191002;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2019);
		wnp.Write((short)1002);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2019_GC_FINISH_DUN : ProtocolBase
{
	/// <summary>
	/// 20191006 matches the 1006 header short; there is no payload.
	/// </summary>
	public const int CmdKey = 20191006;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2019);
		wnp.Write((short)1006);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2019_GC_FINISH_SECTION : ProtocolBase
{
	/// <summary>
	/// 20191005, one below the FINISH_DUN key 20191006.
	/// </summary>
	public const int CmdKey = 20191005;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2019);
		wnp.Write((short)1005);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2019_GC_REQUEST_FIGHT : ProtocolBase
{
	/// <summary>
	/// 20191004; only the header goes over the wire.
	/// </summary>
	public const int CmdKey = 20191004;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2019);
		wnp.Write((short)1004);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2019_GC_RESULT : ProtocolBase
{
	/// <summary>
	/// 20191007; Read consumes four header bytes and stops.
	/// </summary>
	public const int CmdKey = 20191007;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2019);
		wnp.Write((short)1007);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2019_GC_SWEEP : ProtocolBase
{
	/// <summary>
	/// 20191009 matches command 1009 in Write.
	/// </summary>
	public const int CmdKey = 20191009;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2019);
		wnp.Write((short)1009);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2019_GC_UPDATE_SWEEP : ProtocolBase
{
	/// <summary>
	/// 20191013; like every class in this module, it holds no properties to fill.
	/// </summary>
	public const int CmdKey = 20191013;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2019);
		wnp.Write((short)1013);
	}
}

// Module 2014 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Defines the module 2014 replies as header-only packets. Every Write emits module 2014 and its
/// command and nothing more. Every Read consumes those two shorts and stops. None of these classes
/// holds data, so a handler learns which event arrived only from the class that was chosen. Any
/// body bytes after the header stay in the stream unread. The CmdKey of each class must agree with
/// its Write header, for example 20146644 with 2014 and 6644.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_CORPS_BATTLEEND : ProtocolBase
{
	public const int CmdKey = 20146644;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6644);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_CORPS_CANCEL : ProtocolBase
{
	/// <summary>
	/// Key 20146638; the second short in Write must stay 6638 for the key and the wire header to
	/// agree.
	/// </summary>
	public const int CmdKey = 20146638;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// Only the four header bytes are consumed; no fields follow.
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6638);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_CORPS_FAILED : ProtocolBase
{
	/// <summary>
	/// 20146634, which matches the 6634 that Write sends after the module short.
	/// </summary>
	public const int CmdKey = 20146634;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6634);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_CORPS_PUSH : ProtocolBase
{
	/// <summary>
	/// 20146639; the command here is odd, unlike the 6638 and 6634 neighbours, so the keys do not
	/// follow an even-only pattern.
	/// </summary>
	public const int CmdKey = 20146639;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6639);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_CORPS_VGTK : ProtocolBase
{
	/// <summary>
	/// 20146632 pairs with the 6632 header short written below.
	/// </summary>
	public const int CmdKey = 20146632;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6632);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_CORPS_WIN : ProtocolBase
{
	/// <summary>
	/// 20146636; Write sends module 2014, then 6636, and no body.
	/// </summary>
	public const int CmdKey = 20146636;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6636);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_JOIN : ProtocolBase
{
	/// <summary>
	/// 20146602 is the lowest command of this module in the file; Write below sends 6602.
	/// </summary>
	public const int CmdKey = 20146602;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6602);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_LEAVE : ProtocolBase
{
	/// <summary>
	/// 20146612 matches the 6612 header short; the packet carries no payload.
	/// </summary>
	public const int CmdKey = 20146612;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6612);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_QUARTS_COLLECT : ProtocolBase
{
	/// <summary>
	/// 20146618; Read skips the two header shorts and reads nothing else.
	/// </summary>
	public const int CmdKey = 20146618;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6618);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_QUARTS_DODGE : ProtocolBase
{
	/// <summary>
	/// 20146622 matches the 6622 that Write emits after 2014.
	/// </summary>
	public const int CmdKey = 20146622;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6622);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_QUARTS_GARRISON : ProtocolBase
{
	/// <summary>
	/// 20146620; header only, like the rest of this module.
	/// </summary>
	public const int CmdKey = 20146620;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6620);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_QUARTS_INFO : ProtocolBase
{
	/// <summary>
	/// 20146624; the class holds no properties, so there are no fields to fill after the header.
	/// </summary>
	public const int CmdKey = 20146624;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6624);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_QUARTS_OPEN : ProtocolBase
{
	/// <summary>
	/// 20146614 matches command 6614 in Write.
	/// </summary>
	public const int CmdKey = 20146614;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6614);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_QUARTS_UPGRADE : ProtocolBase
{
	/// <summary>
	/// 20146616, paired with the 6616 header short.
	/// </summary>
	public const int CmdKey = 20146616;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6616);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_QUART_BATTLE : ProtocolBase
{
	/// <summary>
	/// 20146646; the class name is spelled QUART_BATTLE here, while the related classes use QUARTS.
	/// </summary>
	public const int CmdKey = 20146646;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6646);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_MAINMAP_QUART_BATTLE_RESULT : ProtocolBase
{
	/// <summary>
	/// 20146647 is one above the QUART_BATTLE key 20146646; Write sends 6647.
	/// </summary>
	public const int CmdKey = 20146647;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6647);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_QUART_CHECK_UPGRADE : ProtocolBase
{
	/// <summary>
	/// 20146643 matches the 6643 that Write emits.
	/// </summary>
	public const int CmdKey = 20146643;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6643);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2014_GC_QUART_START_UPGRADE : ProtocolBase
{
	/// <summary>
	/// 20146641; the header is the whole packet.
	/// </summary>
	public const int CmdKey = 20146641;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2014);
		wnp.Write((short)6641);
	}
}

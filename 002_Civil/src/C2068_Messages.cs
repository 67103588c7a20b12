// Module 2068 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_GET_WAR_TOP_INFO : ProtocolBase
{
	public const int CmdKey = 20681002;
	public short status { get; set; }
	public int tokenCount { get; set; }
	public int tokenBuyCount { get; set; }
	public int seekHelpCount { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		tokenCount = rnp.ReadInt();
		tokenBuyCount = rnp.ReadInt();
		seekHelpCount = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1002);
		wnp.Write(status);
		wnp.Write(tokenCount);
		wnp.Write(tokenBuyCount);
		wnp.Write(seekHelpCount);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_BUY_DUNGEON : ProtocolBase
{
	public const int CmdKey = 20681008;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1008);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_BUY_TOKEN : ProtocolBase
{
	public const int CmdKey = 20681004;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1004);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_FIGHT : ProtocolBase
{
	public const int CmdKey = 20681010;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1010);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_GET_DUNGEON_BOX : ProtocolBase
{
	public const int CmdKey = 20681016;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1016);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_GET_HELP_BOX : ProtocolBase
{
	public const int CmdKey = 20681006;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1006);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_HELP : ProtocolBase
{
	public const int CmdKey = 20681018;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1018);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_PUSH_DUNGEON_UNLOCK : ProtocolBase
{
	public const int CmdKey = 20681024;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1024);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_PUSH_HELP : ProtocolBase
{
	public const int CmdKey = 20681020;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1020);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_PUSH_HELP_RESULT : ProtocolBase
{
	public const int CmdKey = 20681022;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1022);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_PUSH_LOG : ProtocolBase
{
	public const int CmdKey = 20681026;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1026);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_SEEK_HELP : ProtocolBase
{
	public const int CmdKey = 20681014;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1014);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_SWEEP : ProtocolBase
{
	public const int CmdKey = 20681012;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1012);
	}
}

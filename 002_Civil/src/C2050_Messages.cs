// Module 2050 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Fourteen module 2050 replies with no body beyond the header: Read consumes the module and
/// command shorts, Write emits 2050 then the command number, and an instance tells the receiver
/// only which reply arrived. Their commands cover every even number from 1002 through 1028 exactly
/// once, so a new reply here needs a number outside that set, and each CmdKey is 20500000 plus its
/// command.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2050_GC_ACTIVITY_BUY_GOODS : ProtocolBase
{
	/// <summary>
	/// 20501014 = 2050 * 10000 + 1014. The constant and the second Write short are kept equal by
	/// hand, so changing one without the other makes the key lookup and the packet header disagree.
	/// </summary>
	public const int CmdKey = 20501014;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// The values read here are discarded, not checked, so a packet with some other header
		// would be accepted silently; routing by header has to happen before Read.
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		// The short cast picks the short overload of Write; a bare literal would bind to the int
		// overload used for int fields and change the header layout.
		wnp.Write((short)2050);
		wnp.Write((short)1014);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2050_GC_ACTIVITY_IS_OPEN : ProtocolBase
{
	public const int CmdKey = 20501004;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2050);
		wnp.Write((short)1004);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2050_GC_CONTINUOUS : ProtocolBase
{
	/// <summary>
	/// CONTINUOUS at 1016 and CONTINUOUS_RECEIVE at 1018 are adjacent commands, as are the
	/// CUMULATIVE pair at 1022 and 1024 and the FRIST_RECHARGE pair at 1026 and 1028.
	/// </summary>
	public const int CmdKey = 20501016;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2050);
		wnp.Write((short)1016);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2050_GC_CONTINUOUS_RECEIVE : ProtocolBase
{
	public const int CmdKey = 20501018;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2050);
		wnp.Write((short)1018);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2050_GC_CUMULATIVE : ProtocolBase
{
	public const int CmdKey = 20501022;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2050);
		wnp.Write((short)1022);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2050_GC_CUMULATIVE_RECEIVE : ProtocolBase
{
	public const int CmdKey = 20501024;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2050);
		wnp.Write((short)1024);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2050_GC_FRIST_RECHARGE_CHECK : ProtocolBase
{
	public const int CmdKey = 20501026;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2050);
		wnp.Write((short)1026);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2050_GC_FRIST_RECHARGE_RECEIVE : ProtocolBase
{
	public const int CmdKey = 20501028;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2050);
		wnp.Write((short)1028);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2050_GC_GET_ACTIVITY_INFO : ProtocolBase
{
	/// <summary>
	/// Class order in this file does not follow command order: 1006 sits here between 1028 and
	/// 1008, so look messages up by number, not by position.
	/// </summary>
	public const int CmdKey = 20501006;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2050);
		wnp.Write((short)1006);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2050_GC_GET_ACTIVITY_TASKS : ProtocolBase
{
	public const int CmdKey = 20501008;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2050);
		wnp.Write((short)1008);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2050_GC_GET_BUY_INFO : ProtocolBase
{
	public const int CmdKey = 20501012;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2050);
		wnp.Write((short)1012);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2050_GC_GET_OPEN_ACTIVITYS : ProtocolBase
{
	/// <summary>
	/// 1002 is the lowest command of the module, giving the smallest key, 20501002.
	/// </summary>
	public const int CmdKey = 20501002;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2050);
		wnp.Write((short)1002);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2050_GC_PUSH_ACTIVITY_STATE : ProtocolBase
{
	/// <summary>
	/// 1020 lies between the continuous pair and the cumulative pair, completing the even sequence
	/// with no gaps.
	/// </summary>
	public const int CmdKey = 20501020;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2050);
		wnp.Write((short)1020);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2050_GC_SUBMIT_ACTIVITY_TASK : ProtocolBase
{
	public const int CmdKey = 20501010;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2050);
		// Adding a field means extending both Read and Write after the header, in the same order,
		// since Read currently stops right after the two shorts.
		wnp.Write((short)1010);
	}
}

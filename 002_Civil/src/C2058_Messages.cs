// Module 2058 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Module 2058 messages. Two requests carry no payload beyond the 2058 header and command 1001 or
/// 1003. Three replies use a CmdKey of 2058*10000 plus their command, for example 20581002. Every
/// Read skips the two header shorts and then reads fields in exactly the order Write emits them.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2058_GC_BATTLE_DIGDIAMOND : ProtocolBase
{
	public const int CmdKey = 20581004;
	public short status { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2058);
		wnp.Write((short)1004);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2058_GC_BATTLE_DIGDIAMOND_FIGHT_FINSH : ProtocolBase
{
	/// <summary>
	/// This reply is empty after the header, so receiving CmdKey 20581005 is the whole message.
	/// </summary>
	public const int CmdKey = 20581005;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2058);
		wnp.Write((short)1005);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2058_GC_BATTLE_DIGDIAMOND_SYSTEM : ProtocolBase
{
	/// <summary>
	/// This reply answers the 1001 request and has the largest fixed layout in the module.
	/// </summary>
	public const int CmdKey = 20581002;
	public short status { get; set; }
	public int times { get; set; }
	public int freeTimes { get; set; }
	public long cdTime { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// There are no length markers, so the short status, int times, int freeTimes and long
		// cdTime must be read in this order, or every later field shifts.
		status = rnp.ReadShort();
		times = rnp.ReadInt();
		freeTimes = rnp.ReadInt();
		cdTime = rnp.ReadLong();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2058);
		wnp.Write((short)1002);
		wnp.Write(status);
		wnp.Write(times);
		wnp.Write(freeTimes);
		wnp.Write(cdTime);
	}
}

/// <summary>
/// This request has no attributes, unlike the other classes in this file; its Write sends only the
/// 2058 and 1001 shorts.
/// </summary>
public class C2058_CG_BATTLE_DIGDIAMOND_SYSTEM_1001 : ProtocolBase
{
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2058);
		wnp.Write((short)1001);
	}
}

/// <summary>
/// This request carries no arguments; the nearest reply by number is C2058_GC_BATTLE_DIGDIAMOND,
/// keyed 20581004.
/// </summary>
public class C2058_CG_BATTLE_DIGDIAMOND_1003 : ProtocolBase
{
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2058);
		wnp.Write((short)1003);
	}
}

// Module 2051 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Requests and replies of module 2051, several of them keyed by dunModelId. Two requests send only
/// the header, the fight and sweep requests carry dunModelId, and the sweep request adds a short
/// times count. Replies open with a status short, and two of them carry arrays of listChannelDun or
/// listSweep whose elements read and write themselves. Arrays travel as a short count followed by
/// each element in order, so an element's Read must consume exactly what its Write produces, or
/// every later element and field shifts. Reply numbers do not always sit one above a request: fight
/// draws 1004, 1005 and 1006, and sweep draws 1008 and 1009.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2051_CG_CHANNEL_1001 : ProtocolBase
{
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// 1001 sends only the header; the class at 1002 returns status and the channel list.
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2051);
		wnp.Write((short)1001);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2051_CG_CHANNEL_BUY_1010 : ProtocolBase
{
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2051);
		wnp.Write((short)1010);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2051_CG_CHANNEL_FIGHT_1003 : ProtocolBase
{
	public int dunModelId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		dunModelId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2051);
		wnp.Write((short)1003);
		wnp.Write(dunModelId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2051_CG_CHANNEL_SWEEP_1007 : ProtocolBase
{
	public int dunModelId { get; set; }
	public short times { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		dunModelId = rnp.ReadInt();
		// times is read after the int dunModelId to match Write, and both sides must keep that
		// order and the short type.
		times = rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2051);
		wnp.Write((short)1007);
		wnp.Write(dunModelId);
		wnp.Write(times);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2051_GC_CHANNEL : ProtocolBase
{
	public const int CmdKey = 20511002;

	public short status { get; set; }
	public listChannelDun[] channelDunList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// The count arrives as a short, so at most 32767 entries can be described; a count of zero
		// gives an empty array, never null.
		int channelDunListCount = rnp.ReadShort();
		channelDunList = new listChannelDun[channelDunListCount];
		for (int i = 0; i < channelDunListCount; i++)
		{
			// Each slot gets a fresh element before its Read runs, so after a full read no slot is
			// null.
			channelDunList[i] = new listChannelDun();
			channelDunList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2051);
		wnp.Write((short)1002);
		wnp.Write(status);
		// A null list is written as count 0, so it comes back from Read as an empty array rather
		// than null.
		int channelDunListCount = channelDunList == null ? 0 : channelDunList.Length;
		// The cast keeps only the low 16 bits: a length of 40000 is written as -25536, so lists
		// must stay at or below 32767 entries for the count to match the elements that follow.
		wnp.Write((short)channelDunListCount);
		for (int i = 0; i < channelDunListCount; i++)
		{
			// Every element must be non-null, because Write is called on it directly and a null
			// slot throws NullReferenceException.
			channelDunList[i].Write(wnp);
		}
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2051_GC_CHANNEL_BUY : ProtocolBase
{
	/// <summary>
	/// 1011 is one above the 1010 buy request, and this reply holds only status.
	/// </summary>
	public const int CmdKey = 20511011;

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
		wnp.Write((short)2051);
		wnp.Write((short)1011);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2051_GC_CHANNEL_DATA : ProtocolBase
{
	public const int CmdKey = 20511012;

	public short status { get; set; }
	public int fightTimes { get; set; }
	public int limitFightTimes { get; set; }
	public int buyTimes { get; set; }
	public int limitSweepIntegral { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// Four ints follow status in a fixed order. Because they share one type, a swapped pair
		// would still parse but would fill the wrong properties without any error.
		status = rnp.ReadShort();
		fightTimes = rnp.ReadInt();
		limitFightTimes = rnp.ReadInt();
		buyTimes = rnp.ReadInt();
		limitSweepIntegral = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2051);
		wnp.Write((short)1012);
		wnp.Write(status);
		wnp.Write(fightTimes);
		wnp.Write(limitFightTimes);
		wnp.Write(buyTimes);
		wnp.Write(limitSweepIntegral);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2051_GC_CHANNEL_FIGHT : ProtocolBase
{
	public const int CmdKey = 20511004;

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
		wnp.Write((short)2051);
		wnp.Write((short)1004);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2051_GC_CHANNEL_FIGHT_FINISH : ProtocolBase
{
	public const int CmdKey = 20511005;

	public short status { get; set; }
	public int dunModelId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		dunModelId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2051);
		wnp.Write((short)1005);
		wnp.Write(status);
		wnp.Write(dunModelId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2051_GC_CHANNEL_FIGHT_RESULT : ProtocolBase
{
	public const int CmdKey = 20511006;

	public short status { get; set; }
	public int dunModelId { get; set; }
	public byte fightResult { get; set; }
	public int integral { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		dunModelId = rnp.ReadInt();
		// fightResult is a single byte between two ints, so its values range from 0 to 255, and
		// both sides must keep it byte-sized to leave integral aligned.
		fightResult = rnp.ReadByte();
		integral = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2051);
		wnp.Write((short)1006);
		wnp.Write(status);
		wnp.Write(dunModelId);
		wnp.Write(fightResult);
		wnp.Write(integral);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2051_GC_CHANNEL_SWEEP : ProtocolBase
{
	public const int CmdKey = 20511008;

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
		wnp.Write((short)2051);
		wnp.Write((short)1008);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2051_GC_CHANNEL_SWEEP_DETAIL : ProtocolBase
{
	public const int CmdKey = 20511009;

	public short status { get; set; }
	public listSweep[] sweepList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// Same count-then-elements layout as the channel list: zero yields an empty array, null
		// writes as zero, and the 32767-entry limit and the non-null element rule hold here too.
		int sweepListCount = rnp.ReadShort();
		sweepList = new listSweep[sweepListCount];
		for (int i = 0; i < sweepListCount; i++)
		{
			sweepList[i] = new listSweep();
			sweepList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2051);
		wnp.Write((short)1009);
		wnp.Write(status);
		int sweepListCount = sweepList == null ? 0 : sweepList.Length;
		wnp.Write((short)sweepListCount);
		for (int i = 0; i < sweepListCount; i++)
		{
			sweepList[i].Write(wnp);
		}
	}
}

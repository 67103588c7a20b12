// Module 2068 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix. The replies on the war-god stages
// carry the state of the stages they changed (dungeonList), the top info that of every open stage.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_GET_WAR_TOP_INFO : ProtocolBase
{
	/// <summary>
	/// The header pair Write emits first, 2068 and 1002, combines into this key as 2068*10000+1002
	/// = 20681002; the other replies here differ only in the command part.
	/// </summary>
	public const int CmdKey = 20681002;
	public short status { get; set; }
	public int tokenCount { get; set; }
	public int tokenBuyCount { get; set; }
	public int seekHelpCount { get; set; }
	public listWarGodDungeon[] dungeonList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// Read drops the module and command shorts that Write puts first, so the reader must sit
		// at the start of the message and ends just past the last dungeon entry.
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		tokenCount = rnp.ReadInt();
		tokenBuyCount = rnp.ReadInt();
		seekHelpCount = rnp.ReadInt();
		// The count short sizes the array before any entry is read: zero gives an empty array
		// rather than null, and a negative count makes the allocation throw.
		dungeonList = new listWarGodDungeon[rnp.ReadShort()];
		for (int i = 0; i < dungeonList.Length; i++)
		{
			dungeonList[i] = new listWarGodDungeon();
			// Each entry consumes its own fields in the order listWarGodDungeon.Write emits them;
			// entries follow one another with no separator, so any size mismatch shifts all later
			// ones.
			dungeonList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1002);
		// Fields go out in the order Read takes them in; moving one on either side alone shifts
		// every field after it.
		wnp.Write(status);
		wnp.Write(tokenCount);
		wnp.Write(tokenBuyCount);
		wnp.Write(seekHelpCount);
		// A null list goes out as count 0 and comes back as an empty array; the count is cast to
		// short, so only lengths up to 32767 survive the round trip.
		int count = dungeonList == null ? 0 : dungeonList.Length;
		wnp.Write((short)count);
		for (int i = 0; i < count; i++)
			dungeonList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_BUY_DUNGEON : ProtocolBase
{
	/// <summary>
	/// The body is the top info's status and dungeon list without its three counters.
	/// </summary>
	public const int CmdKey = 20681008;

	public short status { get; set; }
	public listWarGodDungeon[] dungeonList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		dungeonList = new listWarGodDungeon[rnp.ReadShort()];
		for (int i = 0; i < dungeonList.Length; i++)
		{
			dungeonList[i] = new listWarGodDungeon();
			dungeonList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1008);
		wnp.Write(status);
		int count = dungeonList == null ? 0 : dungeonList.Length;
		wnp.Write((short)count);
		// The loop writes count entries, so a list that holds a null entry throws here before the
		// message is complete.
		for (int i = 0; i < count; i++)
			dungeonList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_BUY_TOKEN : ProtocolBase
{
	/// <summary>
	/// No list here: status, then tokenCount and tokenBuyCount as ints, in the same order as in the
	/// top info.
	/// </summary>
	public const int CmdKey = 20681004;

	public short status { get; set; }
	public int tokenCount { get; set; }
	public int tokenBuyCount { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		tokenCount = rnp.ReadInt();
		tokenBuyCount = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1004);
		wnp.Write(status);
		wnp.Write(tokenCount);
		wnp.Write(tokenBuyCount);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_FIGHT : ProtocolBase
{
	/// <summary>
	/// This reply carries just a status short after the header, with no stage state.
	/// </summary>
	public const int CmdKey = 20681010;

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
		wnp.Write((short)2068);
		wnp.Write((short)1010);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_GET_DUNGEON_BOX : ProtocolBase
{
	/// <summary>
	/// Same body as the buy-dungeon reply, status then dungeon list, under command 1016.
	/// </summary>
	public const int CmdKey = 20681016;

	public short status { get; set; }
	public listWarGodDungeon[] dungeonList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		dungeonList = new listWarGodDungeon[rnp.ReadShort()];
		for (int i = 0; i < dungeonList.Length; i++)
		{
			dungeonList[i] = new listWarGodDungeon();
			dungeonList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1016);
		wnp.Write(status);
		int count = dungeonList == null ? 0 : dungeonList.Length;
		wnp.Write((short)count);
		for (int i = 0; i < count; i++)
			dungeonList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_GET_HELP_BOX : ProtocolBase
{
	/// <summary>
	/// Header-only message: Read takes the two shorts and leaves anything after them in the packet
	/// unread.
	/// </summary>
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
	/// <summary>
	/// Command 1018 carries no fields, so Write sends only the module and the command.
	/// </summary>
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
	/// <summary>
	/// Like the other push messages here, 1024 has no body in either direction.
	/// </summary>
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
	/// <summary>
	/// For key 20681020, Read and Write cover only the header.
	/// </summary>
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
	/// <summary>
	/// Header-only as well, under command 1022.
	/// </summary>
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
	/// <summary>
	/// Command 1026, again with nothing past the header.
	/// </summary>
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

	/// <summary>
	/// seekHelpCount sits between status and the list count; Read and Write must both keep it
	/// there.
	/// </summary>
	public short status { get; set; }
	public int seekHelpCount { get; set; }
	public listWarGodDungeon[] dungeonList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		seekHelpCount = rnp.ReadInt();
		dungeonList = new listWarGodDungeon[rnp.ReadShort()];
		for (int i = 0; i < dungeonList.Length; i++)
		{
			dungeonList[i] = new listWarGodDungeon();
			dungeonList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1014);
		wnp.Write(status);
		wnp.Write(seekHelpCount);
		int count = dungeonList == null ? 0 : dungeonList.Length;
		wnp.Write((short)count);
		for (int i = 0; i < count; i++)
			dungeonList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2068_GC_WAR_GOD_SWEEP : ProtocolBase
{
	/// <summary>
	/// tokenCount occupies the slot where the seek-help reply has seekHelpCount; both are ints, so
	/// the bytes alone do not tell the two replies apart, only the command does.
	/// </summary>
	public const int CmdKey = 20681012;

	public short status { get; set; }
	public int tokenCount { get; set; }
	public listWarGodDungeon[] dungeonList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		tokenCount = rnp.ReadInt();
		dungeonList = new listWarGodDungeon[rnp.ReadShort()];
		for (int i = 0; i < dungeonList.Length; i++)
		{
			dungeonList[i] = new listWarGodDungeon();
			dungeonList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2068);
		wnp.Write((short)1012);
		wnp.Write(status);
		wnp.Write(tokenCount);
		int count = dungeonList == null ? 0 : dungeonList.Length;
		wnp.Write((short)count);
		for (int i = 0; i < count; i++)
			dungeonList[i].Write(wnp);
	}
}

/// <summary>One open war-god stage: its stars, attempts left and bought today, boxes waiting and help times.</summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class listWarGodDungeon : ProtocolBase
{
	/// <summary>
	/// No header here: an entry is five ints then two longs, and the enclosing message's short
	/// count says how many follow back to back.
	/// </summary>
	public int dungeonId { get; set; }
	public int star { get; set; }
	public int leftCount { get; set; }
	public int buyCount { get; set; }
	public int boxCount { get; set; }
	public long seekHelpEndTime { get; set; }
	/// <summary>
	/// The two help times are 64-bit and close the entry, read and written last.
	/// </summary>
	public long seekHelpResponeTime { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		dungeonId = rnp.ReadInt();
		star = rnp.ReadInt();
		leftCount = rnp.ReadInt();
		buyCount = rnp.ReadInt();
		boxCount = rnp.ReadInt();
		seekHelpEndTime = rnp.ReadLong();
		seekHelpResponeTime = rnp.ReadLong();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(dungeonId);
		wnp.Write(star);
		wnp.Write(leftCount);
		wnp.Write(buyCount);
		wnp.Write(boxCount);
		wnp.Write(seekHelpEndTime);
		wnp.Write(seekHelpResponeTime);
	}
}

// Module 2035 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// A request with an empty body: the header is module 2035 and command 1041, and Read consumes
/// nothing past it.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_CANCEL_GANG_DISMISS_1041 : ProtocolBase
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
		wnp.Write((short)2035);
		wnp.Write((short)1041);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_GANG_BACK_MERCENARY_1073 : ProtocolBase
{
	public int index { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// index is the whole body, a single int read right after the two header shorts.
		index = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1073);
		wnp.Write(index);
	}
}

/// <summary>
/// Header-only request; command 1047 is its only distinguishing value.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_GANG_EXIT_1047 : ProtocolBase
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
		wnp.Write((short)2035);
		wnp.Write((short)1047);
	}
}

/// <summary>
/// Header-only request with command 1075.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_GANG_GET_ALL_MERCENARY_1075 : ProtocolBase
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
		wnp.Write((short)2035);
		wnp.Write((short)1075);
	}
}

/// <summary>
/// Header-only request with command 1069.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_GANG_GET_MERCENARY_1069 : ProtocolBase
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
		wnp.Write((short)2035);
		wnp.Write((short)1069);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_GANG_HOLD_MERCENARY_1071 : ProtocolBase
{
	public int index { get; set; }
	public int cardId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// index and then cardId, both ints. Read must take them in the order Write sends them, or
		// the two values trade places.
		index = rnp.ReadInt();
		cardId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1071);
		wnp.Write(index);
		wnp.Write(cardId);
	}
}

/// <summary>
/// Header-only request with command 1055.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_GANG_LEVEL_UP_1055 : ProtocolBase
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
		wnp.Write((short)2035);
		wnp.Write((short)1055);
	}
}

/// <summary>
/// Header-only request with command 1067.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_GANG_REFRESH_TASK_1067 : ProtocolBase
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
		wnp.Write((short)2035);
		wnp.Write((short)1067);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_GANG_SUBMIT_TASK_1065 : ProtocolBase
{
	public int taskId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// taskId, an int, is the only body field.
		taskId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1065);
		wnp.Write(taskId);
	}
}

/// <summary>
/// Header-only request with command 1063.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_GANG_TASKS_1063 : ProtocolBase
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
		wnp.Write((short)2035);
		wnp.Write((short)1063);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_GANG_WORSHIP_1061 : ProtocolBase
{
	public int id { get; set; }
	public long playerId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// id is an int and playerId is a long. Swapping their order would misread both, because
		// their widths differ.
		id = rnp.ReadInt();
		playerId = rnp.ReadLong();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1061);
		wnp.Write(id);
		wnp.Write(playerId);
	}
}

/// <summary>
/// Header-only request with command 1051.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_GET_GANG_HALL_1051 : ProtocolBase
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
		wnp.Write((short)2035);
		wnp.Write((short)1051);
	}
}

/// <summary>
/// Header-only request with command 1053.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_GET_GANG_LEVEL_INFO_1053 : ProtocolBase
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
		wnp.Write((short)2035);
		wnp.Write((short)1053);
	}
}

/// <summary>
/// Header-only request with command 1057.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_GET_MEMBERS_1057 : ProtocolBase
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
		wnp.Write((short)2035);
		wnp.Write((short)1057);
	}
}

/// <summary>
/// Header-only request with command 1059.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_CG_OTHER_GANGS_1059 : ProtocolBase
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
		wnp.Write((short)2035);
		wnp.Write((short)1059);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_CANCEL_GANG_DISMISS : ProtocolBase
{
	/// <summary>
	/// 2035 * 10000 + 1042 = 20351042. The body is a single status short.
	/// </summary>
	public const int CmdKey = 20351042;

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
		wnp.Write((short)2035);
		wnp.Write((short)1042);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_GANG_BACK_MERCENARY : ProtocolBase
{
	public const int CmdKey = 20351074;

	public short status { get; set; }
	public int index { get; set; }
	public int holdGangCoin { get; set; }
	public int rentGangCoin { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// After status, the reply sends index and then two int counters, holdGangCoin before
		// rentGangCoin. Read and Write must keep this sequence.
		status = rnp.ReadShort();
		index = rnp.ReadInt();
		holdGangCoin = rnp.ReadInt();
		rentGangCoin = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1074);
		wnp.Write(status);
		wnp.Write(index);
		wnp.Write(holdGangCoin);
		wnp.Write(rentGangCoin);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_GANG_EXIT : ProtocolBase
{
	/// <summary>
	/// 20351048 pairs module 2035 with command 1048. The body is only status.
	/// </summary>
	public const int CmdKey = 20351048;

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
		wnp.Write((short)2035);
		wnp.Write((short)1048);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_GANG_GET_MERCENARY : ProtocolBase
{
	public const int CmdKey = 20351070;

	public short status { get; set; }
	public listMyMercenary[] mercenaryList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// The mercenary count is read as a short and sizes the array. Each listMyMercenary then
		// parses its own fields from the same packet, in order.
		int mercenaryListCount = rnp.ReadShort();
		mercenaryList = new listMyMercenary[mercenaryListCount];
		for (int i = 0; i < mercenaryListCount; i++)
		{
			mercenaryList[i] = new listMyMercenary();
			mercenaryList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1070);
		wnp.Write(status);
		// A null mercenaryList is written as count 0. The list must hold at most 32767 entries to
		// survive the cast to short, and every entry must be non-null.
		int mercenaryListCount = mercenaryList == null ? 0 : mercenaryList.Length;
		wnp.Write((short)mercenaryListCount);
		for (int i = 0; i < mercenaryListCount; i++)
		{
			mercenaryList[i].Write(wnp);
		}
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_GANG_HOLD_MERCENARY : ProtocolBase
{
	public const int CmdKey = 20351072;

	public short status { get; set; }
	public int index { get; set; }
	public int cardId { get; set; }
	public int quality { get; set; }
	public int star { get; set; }
	public int grade { get; set; }
	public int holdTime { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// After status come six ints in fixed order: index, cardId, quality, star, grade,
		// holdTime. index and cardId appear in the same order as in the
		// C2035_CG_GANG_HOLD_MERCENARY_1071 request.
		status = rnp.ReadShort();
		index = rnp.ReadInt();
		cardId = rnp.ReadInt();
		quality = rnp.ReadInt();
		star = rnp.ReadInt();
		grade = rnp.ReadInt();
		holdTime = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1072);
		wnp.Write(status);
		wnp.Write(index);
		wnp.Write(cardId);
		wnp.Write(quality);
		wnp.Write(star);
		wnp.Write(grade);
		wnp.Write(holdTime);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_GANG_LEVEL_UP : ProtocolBase
{
	/// <summary>
	/// 20351056 pairs module 2035 with command 1056. C2035_GC_GET_GANG_LEVEL_INFO has the same
	/// body, status then gangLevel then cont, under command 1054.
	/// </summary>
	public const int CmdKey = 20351056;

	public short status { get; set; }
	public int gangLevel { get; set; }
	public int cont { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		gangLevel = rnp.ReadInt();
		cont = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1056);
		wnp.Write(status);
		wnp.Write(gangLevel);
		wnp.Write(cont);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_GANG_REFRESH_TASK : ProtocolBase
{
	public const int CmdKey = 20351068;

	public short status { get; set; }
	public listTask[] taskList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// The task count is a short. Zero gives an empty array, a negative value throws while the
		// array is created, and each listTask reads its own fields afterwards.
		int taskListCount = rnp.ReadShort();
		taskList = new listTask[taskListCount];
		for (int i = 0; i < taskListCount; i++)
		{
			taskList[i] = new listTask();
			taskList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1068);
		wnp.Write(status);
		// A null taskList goes out as count 0, so a reader never gets null back.
		int taskListCount = taskList == null ? 0 : taskList.Length;
		wnp.Write((short)taskListCount);
		for (int i = 0; i < taskListCount; i++)
		{
			taskList[i].Write(wnp);
		}
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_GANG_SUBMIT_TASK : ProtocolBase
{
	public const int CmdKey = 20351066;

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
		wnp.Write((short)2035);
		wnp.Write((short)1066);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_GANG_TASKS : ProtocolBase
{
	/// <summary>
	/// The layout matches C2035_GC_GANG_REFRESH_TASK, status followed by a counted listTask array.
	/// Only the command, 1064, differs, giving the key 20351064.
	/// </summary>
	public const int CmdKey = 20351064;

	public short status { get; set; }
	public listTask[] taskList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		int taskListCount = rnp.ReadShort();
		taskList = new listTask[taskListCount];
		for (int i = 0; i < taskListCount; i++)
		{
			taskList[i] = new listTask();
			taskList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1064);
		wnp.Write(status);
		int taskListCount = taskList == null ? 0 : taskList.Length;
		wnp.Write((short)taskListCount);
		for (int i = 0; i < taskListCount; i++)
		{
			taskList[i].Write(wnp);
		}
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_GANG_WORSHIP : ProtocolBase
{
	/// <summary>
	/// 20351062 pairs module 2035 with command 1062. The body after status is playerId as a long,
	/// then leftCount as an int.
	/// </summary>
	public const int CmdKey = 20351062;

	public short status { get; set; }
	public long playerId { get; set; }
	public int leftCount { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		playerId = rnp.ReadLong();
		leftCount = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1062);
		wnp.Write(status);
		wnp.Write(playerId);
		wnp.Write(leftCount);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_GET_GANG_HALL : ProtocolBase
{
	/// <summary>
	/// 2035 * 10000 + 1052 = 20351052. This is the longest body in the module: fixed fields, two
	/// strings, two shorts, and a counted log list at the end.
	/// </summary>
	public const int CmdKey = 20351052;

	public short status { get; set; }
	public long gangId { get; set; }
	public int iconId { get; set; }
	public string gangName { get; set; }
	public int gangLevel { get; set; }
	public string leaderName { get; set; }
	public short gangNum { get; set; }
	public short gangMaxNum { get; set; }
	public int cont { get; set; }
	public int gangColor { get; set; }
	public listLog[] logList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		gangId = rnp.ReadLong();
		iconId = rnp.ReadInt();
		// gangName is read with ReadString in the slot that Write fills with its string overload.
		// Both strings must stay at these positions, because the fields after them are read from
		// wherever each string ends.
		gangName = rnp.ReadString();
		gangLevel = rnp.ReadInt();
		leaderName = rnp.ReadString();
		// gangNum and gangMaxNum are shorts, not ints, so they must be read with ReadShort. Write
		// sends them as shorts because the properties are typed short.
		gangNum = rnp.ReadShort();
		gangMaxNum = rnp.ReadShort();
		cont = rnp.ReadInt();
		gangColor = rnp.ReadInt();
		// The log list comes last, as a short count followed by listLog entries; a count of zero
		// leaves an empty array.
		int logListCount = rnp.ReadShort();
		logList = new listLog[logListCount];
		for (int i = 0; i < logListCount; i++)
		{
			logList[i] = new listLog();
			logList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1052);
		wnp.Write(status);
		wnp.Write(gangId);
		wnp.Write(iconId);
		wnp.Write(gangName);
		wnp.Write(gangLevel);
		wnp.Write(leaderName);
		wnp.Write(gangNum);
		wnp.Write(gangMaxNum);
		wnp.Write(cont);
		wnp.Write(gangColor);
		// A null logList is written as count 0, and at most 32767 log entries fit the short count.
		int logListCount = logList == null ? 0 : logList.Length;
		wnp.Write((short)logListCount);
		for (int i = 0; i < logListCount; i++)
		{
			logList[i].Write(wnp);
		}
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_GET_GANG_LEVEL_INFO : ProtocolBase
{
	public const int CmdKey = 20351054;

	public short status { get; set; }
	public int gangLevel { get; set; }
	public int cont { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		gangLevel = rnp.ReadInt();
		cont = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1054);
		wnp.Write(status);
		wnp.Write(gangLevel);
		wnp.Write(cont);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_PUSH_DISMISS : ProtocolBase
{
	/// <summary>
	/// 20351044 pairs module 2035 with command 1044. The body is status followed by gangId as a
	/// long.
	/// </summary>
	public const int CmdKey = 20351044;

	public short status { get; set; }
	public long gangId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		gangId = rnp.ReadLong();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1044);
		wnp.Write(status);
		wnp.Write(gangId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_PUSH_MEMBER_NAME : ProtocolBase
{
	/// <summary>
	/// 20351050 pairs module 2035 with command 1050. After status, playerId is read as a long and
	/// then name as a string.
	/// </summary>
	public const int CmdKey = 20351050;

	public short status { get; set; }
	public long playerId { get; set; }
	public string name { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		playerId = rnp.ReadLong();
		name = rnp.ReadString();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1050);
		wnp.Write(status);
		wnp.Write(playerId);
		wnp.Write(name);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2035_GC_PUSH_NEW_GANG : ProtocolBase
{
	/// <summary>
	/// 20351046 pairs module 2035 with command 1046. The fields match C2035_GC_GET_GANG_HALL up to
	/// leaderName, then add leaderLevel before the two member shorts. The body ends with a
	/// requestState byte instead of cont, gangColor and a log list.
	/// </summary>
	public const int CmdKey = 20351046;

	public short status { get; set; }
	public long gangId { get; set; }
	public int iconId { get; set; }
	public string gangName { get; set; }
	public int gangLevel { get; set; }
	public string leaderName { get; set; }
	public int leaderLevel { get; set; }
	public short gangNum { get; set; }
	public short gangMaxNum { get; set; }
	public byte requestState { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		gangId = rnp.ReadLong();
		iconId = rnp.ReadInt();
		gangName = rnp.ReadString();
		gangLevel = rnp.ReadInt();
		leaderName = rnp.ReadString();
		leaderLevel = rnp.ReadInt();
		gangNum = rnp.ReadShort();
		gangMaxNum = rnp.ReadShort();
		// requestState is a single byte and is the last field, so nothing is read after it.
		requestState = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2035);
		wnp.Write((short)1046);
		wnp.Write(status);
		wnp.Write(gangId);
		wnp.Write(iconId);
		wnp.Write(gangName);
		wnp.Write(gangLevel);
		wnp.Write(leaderName);
		wnp.Write(leaderLevel);
		wnp.Write(gangNum);
		wnp.Write(gangMaxNum);
		wnp.Write(requestState);
	}
}

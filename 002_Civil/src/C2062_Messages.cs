// Module 2062 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Module 2062 messages. Most CG requests are identified only by the 2062 header and the command
/// from their name suffix; one leader-command request carries two ints. Many GC replies are keyed
/// by CmdKey = 2062*10000 + command, for example 20621016. A request and its same-named reply sit
/// on adjacent commands, such as 1015 with 1016 and 1047 with 1048. Every Read drops the two header
/// shorts, then reads fields and arrays prefixed by a short count in the same order Write emits
/// them, and list elements read and write themselves on the same packet.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_CG_GANG_WAR_GET_GANG_RANK_1015 : ProtocolBase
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
		wnp.Write((short)2062);
		wnp.Write((short)1015);
	}
}

/// <summary>
/// This request has no payload; Write emits only 2062 and 1047, and the same-named reply is keyed
/// 20621048.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_CG_GANG_WAR_GET_HIS_GANG_RANK_1047 : ProtocolBase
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
		wnp.Write((short)2062);
		wnp.Write((short)1047);
	}
}

/// <summary>
/// This request has no payload for command 1049; the same-named reply is keyed 20621050.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_CG_GANG_WAR_GET_HIS_PLAYER_RANK_1049 : ProtocolBase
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
		wnp.Write((short)2062);
		wnp.Write((short)1049);
	}
}

/// <summary>
/// This request has no payload for command 1013; the same-named reply is keyed 20621014.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_CG_GANG_WAR_GET_PLAYER_RANK_1013 : ProtocolBase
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
		wnp.Write((short)2062);
		wnp.Write((short)1013);
	}
}

/// <summary>
/// This request has no payload for command 1019; the same-named reply, keyed 20621020, returns two
/// member lists.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_CG_GANG_WAR_GET_POINT_INFO_1019 : ProtocolBase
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
		wnp.Write((short)2062);
		wnp.Write((short)1019);
	}
}

/// <summary>
/// This request has no payload for command 1021; the same-named reply, keyed 20621022, returns
/// progress and maxProgress.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_CG_GANG_WAR_GET_POINT_PROGRESS_1021 : ProtocolBase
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
		wnp.Write((short)2062);
		wnp.Write((short)1021);
	}
}

/// <summary>
/// This request sends two ints, command then point. Its same-named reply, keyed 20621052, carries
/// only a status, while C2062_GC_GANG_WAR_PUSH_LEADER_CMD carries the same two ints after a status.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_CG_GANG_WAR_LEADER_COMMAND_1051 : ProtocolBase
{
	public int command { get; set; }
	public int point { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		command = rnp.ReadInt();
		point = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1051);
		wnp.Write(command);
		wnp.Write(point);
	}
}

/// <summary>
/// This request has no payload for command 1011; the same-named reply, keyed 20621012, returns a
/// status short.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_CG_GANG_WAR_START_FIGHT_1011 : ProtocolBase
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
		wnp.Write((short)2062);
		wnp.Write((short)1011);
	}
}

/// <summary>
/// This request has no payload for command 1035; the same-named reply, keyed 20621036, returns
/// status, state and isApply.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_CG_GET_GANG_WAR_STATE_1035 : ProtocolBase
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
		wnp.Write((short)2062);
		wnp.Write((short)1035);
	}
}

/// <summary>
/// This reply has no body: receiving CmdKey 20621018 is itself the message, and Read only skips the
/// header.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_EXIT_GANG_WAR_SECEN : ProtocolBase
{
	public const int CmdKey = 20621018;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1018);
	}
}

/// <summary>
/// This reply is empty, like C2062_GC_GANG_WAR_START_MOVE, and differs from it only in command 1010
/// versus 1008.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_END_MOVE : ProtocolBase
{
	public const int CmdKey = 20621010;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1010);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_END_TIME : ProtocolBase
{
	/// <summary>
	/// CmdKey 2062*10000 + 1056; the body is a status short followed by remainTime as a long, and
	/// this code fixes no unit for it.
	/// </summary>
	public const int CmdKey = 20621056;

	public short status { get; set; }
	public long remainTime { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		remainTime = rnp.ReadLong();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1056);
		wnp.Write(status);
		wnp.Write(remainTime);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_GET_GANG_RANK : ProtocolBase
{
	public const int CmdKey = 20621016;

	public short status { get; set; }
	public listGangWarGangRank[] gangRankList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// The short count comes first, then that many elements, each reading itself. A new array
		// replaces any earlier one on every Read, and a negative count makes the allocation throw
		// OverflowException.
		int gangRankListCount = rnp.ReadShort();
		gangRankList = new listGangWarGangRank[gangRankListCount];
		for (int i = 0; i < gangRankListCount; i++)
		{
			gangRankList[i] = new listGangWarGangRank();
			gangRankList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1016);
		wnp.Write(status);
		// Null is written as count 0. More than 32767 elements would be cut by the short cast, and
		// the count written would then disagree with the elements that follow it.
		int gangRankListCount = gangRankList == null ? 0 : gangRankList.Length;
		wnp.Write((short)gangRankListCount);
		for (int i = 0; i < gangRankListCount; i++)
		{
			gangRankList[i].Write(wnp);
		}
	}
}

/// <summary>
/// This has the same layout and element type as C2062_GC_GANG_WAR_GET_GANG_RANK; only the command
/// differs, 1048 against 1016.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_GET_HIS_GANG_RANK : ProtocolBase
{
	public const int CmdKey = 20621048;

	public short status { get; set; }
	public listGangWarGangRank[] gangRankList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		int gangRankListCount = rnp.ReadShort();
		gangRankList = new listGangWarGangRank[gangRankListCount];
		for (int i = 0; i < gangRankListCount; i++)
		{
			gangRankList[i] = new listGangWarGangRank();
			gangRankList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1048);
		wnp.Write(status);
		int gangRankListCount = gangRankList == null ? 0 : gangRankList.Length;
		wnp.Write((short)gangRankListCount);
		for (int i = 0; i < gangRankListCount; i++)
		{
			gangRankList[i].Write(wnp);
		}
	}
}

/// <summary>
/// This has the same layout as C2062_GC_GANG_WAR_GET_PLAYER_RANK and differs only in command 1050
/// against 1014.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_GET_HIS_PLAYER_RANK : ProtocolBase
{
	public const int CmdKey = 20621050;

	public short status { get; set; }
	public listGangWarPlayerRank[] playerRankList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// The count is read as a short, so the most entries one packet can describe is 32767; a
		// negative value throws on allocation.
		int playerRankListCount = rnp.ReadShort();
		playerRankList = new listGangWarPlayerRank[playerRankListCount];
		for (int i = 0; i < playerRankListCount; i++)
		{
			playerRankList[i] = new listGangWarPlayerRank();
			playerRankList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1050);
		wnp.Write(status);
		// A null list goes out as count 0 and arrives as an empty array.
		int playerRankListCount = playerRankList == null ? 0 : playerRankList.Length;
		wnp.Write((short)playerRankListCount);
		for (int i = 0; i < playerRankListCount; i++)
		{
			playerRankList[i].Write(wnp);
		}
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_GET_PLAYER_RANK : ProtocolBase
{
	public const int CmdKey = 20621014;

	public short status { get; set; }
	public listGangWarPlayerRank[] playerRankList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		int playerRankListCount = rnp.ReadShort();
		playerRankList = new listGangWarPlayerRank[playerRankListCount];
		for (int i = 0; i < playerRankListCount; i++)
		{
			playerRankList[i] = new listGangWarPlayerRank();
			playerRankList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1014);
		wnp.Write(status);
		int playerRankListCount = playerRankList == null ? 0 : playerRankList.Length;
		wnp.Write((short)playerRankListCount);
		for (int i = 0; i < playerRankListCount; i++)
		{
			playerRankList[i].Write(wnp);
		}
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_GET_POINT_INFO : ProtocolBase
{
	public const int CmdKey = 20621020;

	public short status { get; set; }
	/// <summary>
	/// memberList and enemyList share the ListGangWarMember element type and are read one after the
	/// other, each with its own short count.
	/// </summary>
	public ListGangWarMember[] memberList { get; set; }
	public ListGangWarMember[] enemyList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		int memberListCount = rnp.ReadShort();
		memberList = new ListGangWarMember[memberListCount];
		for (int i = 0; i < memberListCount; i++)
		{
			memberList[i] = new ListGangWarMember();
			memberList[i].Read(rnp);
		}
		// The enemy count is read only after every member element has consumed its bytes, so any
		// change to the ListGangWarMember layout moves where this count is found.
		int enemyListCount = rnp.ReadShort();
		enemyList = new ListGangWarMember[enemyListCount];
		for (int i = 0; i < enemyListCount; i++)
		{
			enemyList[i] = new ListGangWarMember();
			enemyList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1020);
		wnp.Write(status);
		// Each list is counted and written separately, so one list can be null while the other is
		// not; the null one is sent as count 0.
		int memberListCount = memberList == null ? 0 : memberList.Length;
		wnp.Write((short)memberListCount);
		for (int i = 0; i < memberListCount; i++)
		{
			memberList[i].Write(wnp);
		}
		int enemyListCount = enemyList == null ? 0 : enemyList.Length;
		wnp.Write((short)enemyListCount);
		for (int i = 0; i < enemyListCount; i++)
		{
			enemyList[i].Write(wnp);
		}
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_GET_POINT_PROGRESS : ProtocolBase
{
	public const int CmdKey = 20621022;

	public short status { get; set; }
	/// <summary>
	/// progress and maxProgress are two plain ints after status; nothing here checks that progress
	/// stays within maxProgress.
	/// </summary>
	public int progress { get; set; }
	public int maxProgress { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		progress = rnp.ReadInt();
		maxProgress = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1022);
		wnp.Write(status);
		wnp.Write(progress);
		wnp.Write(maxProgress);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_LEADER_COMMAND : ProtocolBase
{
	public const int CmdKey = 20621052;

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
		wnp.Write((short)2062);
		wnp.Write((short)1052);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_NOTICE_LEADER_MOVE : ProtocolBase
{
	/// <summary>
	/// This reply has no body beyond the header; CmdKey is 2062*10000 + 1058.
	/// </summary>
	public const int CmdKey = 20621058;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1058);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_PUSH_LEADER_CMD : ProtocolBase
{
	public const int CmdKey = 20621054;

	public short status { get; set; }
	/// <summary>
	/// command and point come after status in the same order the 1051 request writes them, so both
	/// sides of the pair read the ints command first.
	/// </summary>
	public int command { get; set; }
	public int point { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		command = rnp.ReadInt();
		point = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1054);
		wnp.Write(status);
		wnp.Write(command);
		wnp.Write(point);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_PUSH_POINT_ALERT : ProtocolBase
{
	/// <summary>
	/// This reply has no body beyond the header; CmdKey is 2062*10000 + 1060.
	/// </summary>
	public const int CmdKey = 20621060;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1060);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_PUSH_POINT_CHANGE : ProtocolBase
{
	public const int CmdKey = 20621064;

	public short status { get; set; }
	public int point { get; set; }
	public string gangName { get; set; }
	public int colorId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		point = rnp.ReadInt();
		// gangName is read with ReadString between two ints, so however many bytes ReadString
		// consumes decides where colorId starts.
		gangName = rnp.ReadString();
		colorId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1064);
		wnp.Write(status);
		wnp.Write(point);
		wnp.Write(gangName);
		wnp.Write(colorId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_PUSH_RANK : ProtocolBase
{
	public const int CmdKey = 20621062;

	public short status { get; set; }
	/// <summary>
	/// Each property has the same name as its element type.
	/// </summary>
	public gangRankList[] gangRankList { get; set; }
	public playerRankList[] playerRankList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		int gangRankListCount = rnp.ReadShort();
		// After new, the name is looked up as a type, so this allocates an array of the
		// gangRankList element type and assigns it to the property of the same name.
		gangRankList = new gangRankList[gangRankListCount];
		for (int i = 0; i < gangRankListCount; i++)
		{
			gangRankList[i] = new gangRankList();
			gangRankList[i].Read(rnp);
		}
		// The player list count follows the last gangRankList element, so both element types must
		// read exactly what their Write emits.
		int playerRankListCount = rnp.ReadShort();
		playerRankList = new playerRankList[playerRankListCount];
		for (int i = 0; i < playerRankListCount; i++)
		{
			playerRankList[i] = new playerRankList();
			playerRankList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1062);
		wnp.Write(status);
		// Here gangRankList names the property, since it is used as a value; null gives count 0.
		int gangRankListCount = gangRankList == null ? 0 : gangRankList.Length;
		wnp.Write((short)gangRankListCount);
		for (int i = 0; i < gangRankListCount; i++)
		{
			gangRankList[i].Write(wnp);
		}
		int playerRankListCount = playerRankList == null ? 0 : playerRankList.Length;
		wnp.Write((short)playerRankListCount);
		for (int i = 0; i < playerRankListCount; i++)
		{
			playerRankList[i].Write(wnp);
		}
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_PUSH_REQUEST_FAIL : ProtocolBase
{
	/// <summary>
	/// This reply carries only a status short, keyed 2062*10000 + 1034.
	/// </summary>
	public const int CmdKey = 20621034;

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
		wnp.Write((short)2062);
		wnp.Write((short)1034);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_PUSH_STATE : ProtocolBase
{
	public const int CmdKey = 20621044;

	public short status { get; set; }
	public long playerId { get; set; }
	public byte state { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// playerId is a long, followed by a one-byte state; the order is status, playerId, state
		// on both sides.
		playerId = rnp.ReadLong();
		state = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1044);
		wnp.Write(status);
		wnp.Write(playerId);
		wnp.Write(state);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_START_FIGHT : ProtocolBase
{
	public const int CmdKey = 20621012;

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
		wnp.Write((short)2062);
		wnp.Write((short)1012);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_START_MOVE : ProtocolBase
{
	/// <summary>
	/// This reply is empty and pairs by number with C2062_GC_GANG_WAR_END_MOVE (1010).
	/// </summary>
	public const int CmdKey = 20621008;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1008);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GANG_WAR_UPDATE_SECEN_INFO : ProtocolBase
{
	/// <summary>
	/// Compared with C2062_GC_JOIN_GANG_WAR_SECEN, this reply adds a state byte after status and
	/// has no attackPoint; in both, the point list follows the ints.
	/// </summary>
	public const int CmdKey = 20621046;

	public short status { get; set; }
	public byte state { get; set; }
	public int score { get; set; }
	public int gangScore { get; set; }
	public int count { get; set; }
	public int point { get; set; }
	public listGangWarPoint[] gangWarPointList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// The state byte comes right after status, so score starts 3 bytes into the body rather
		// than 2 as in the join reply.
		state = rnp.ReadByte();
		score = rnp.ReadInt();
		gangScore = rnp.ReadInt();
		count = rnp.ReadInt();
		point = rnp.ReadInt();
		// This count is read after the four ints; a negative value throws on allocation, and each
		// listGangWarPoint reads itself.
		int gangWarPointListCount = rnp.ReadShort();
		gangWarPointList = new listGangWarPoint[gangWarPointListCount];
		for (int i = 0; i < gangWarPointListCount; i++)
		{
			gangWarPointList[i] = new listGangWarPoint();
			gangWarPointList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1046);
		wnp.Write(status);
		wnp.Write(state);
		wnp.Write(score);
		wnp.Write(gangScore);
		wnp.Write(count);
		wnp.Write(point);
		int gangWarPointListCount = gangWarPointList == null ? 0 : gangWarPointList.Length;
		wnp.Write((short)gangWarPointListCount);
		for (int i = 0; i < gangWarPointListCount; i++)
		{
			gangWarPointList[i].Write(wnp);
		}
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_GET_GANG_WAR_STATE : ProtocolBase
{
	public const int CmdKey = 20621036;

	public short status { get; set; }
	/// <summary>
	/// state and isApply are both single bytes rather than bools, read in this order after status.
	/// </summary>
	public byte state { get; set; }
	public byte isApply { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		state = rnp.ReadByte();
		isApply = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1036);
		wnp.Write(status);
		wnp.Write(state);
		wnp.Write(isApply);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2062_GC_JOIN_GANG_WAR_SECEN : ProtocolBase
{
	public const int CmdKey = 20621006;

	public short status { get; set; }
	public int score { get; set; }
	public int gangScore { get; set; }
	public int count { get; set; }
	public int point { get; set; }
	public int attackPoint { get; set; }
	public listGangWarPoint[] gangWarPointList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		score = rnp.ReadInt();
		gangScore = rnp.ReadInt();
		count = rnp.ReadInt();
		point = rnp.ReadInt();
		// attackPoint is the fifth int, read between point and the list count; it has no
		// counterpart in the update reply.
		attackPoint = rnp.ReadInt();
		int gangWarPointListCount = rnp.ReadShort();
		gangWarPointList = new listGangWarPoint[gangWarPointListCount];
		for (int i = 0; i < gangWarPointListCount; i++)
		{
			gangWarPointList[i] = new listGangWarPoint();
			gangWarPointList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2062);
		wnp.Write((short)1006);
		wnp.Write(status);
		wnp.Write(score);
		wnp.Write(gangScore);
		wnp.Write(count);
		wnp.Write(point);
		wnp.Write(attackPoint);
		// A null point list is sent as count 0; the short cast cuts any length above 32767.
		int gangWarPointListCount = gangWarPointList == null ? 0 : gangWarPointList.Length;
		wnp.Write((short)gangWarPointListCount);
		for (int i = 0; i < gangWarPointListCount; i++)
		{
			gangWarPointList[i].Write(wnp);
		}
	}
}

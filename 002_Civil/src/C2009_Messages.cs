// Protocol messages of module 2009 that the game names and the first commit lacks; fields are those
// its callers use, read and written in one order after the (module, command) header.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND : ProtocolBase
{
	/// <summary>
	/// The key is 2009 * 10000 + 6077 = 20096077, matching the header Write emits.
	/// </summary>
	public const int CmdKey = 20096077;
	public short status { get; set; }
	public listFriend[] friendList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		// The friend count is a 16-bit short ahead of the entries. Each listFriend reads its own
		// fields from the shared reader, so the entries must be consumed strictly in sequence.
		int friendListCount = rnp.ReadShort();
		// The array is always created, so friendList is empty rather than null when the count is
		// zero.
		friendList = new listFriend[friendListCount];
		for (int i = 0; i < friendListCount; i++)
		{
			friendList[i] = new listFriend();
			friendList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6077);
		wnp.Write(status);
		// A null friendList is written as count 0, and the cast to short limits the list to 32767
		// entries.
		int friendListCount = friendList == null ? 0 : friendList.Length;
		wnp.Write((short)friendListCount);
		// Each element must be non-null; a null entry throws after the header, status and count
		// are already written.
		for (int i = 0; i < friendListCount; i++)
			friendList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_ADD : ProtocolBase
{
	/// <summary>
	/// This message is header only, module 2009 and command 6085, with no body to read or write.
	/// </summary>
	public const int CmdKey = 20096085;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6085);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_ADD_AGREE : ProtocolBase
{
	/// <summary>
	/// This is a flat record with no lists. playerName sits between playerId and rankId, so every
	/// field after it can only be located once ReadString has consumed the string.
	/// </summary>
	public const int CmdKey = 20096088;
	public short status { get; set; }
	public long playerId { get; set; }
	public string playerName { get; set; }
	public int rankId { get; set; }
	public byte level { get; set; }
	public byte vipLevel { get; set; }
	public int icon { get; set; }
	public byte onLineType { get; set; }
	public byte isGive { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		// playerId is a 64-bit long, so its read and write must both use the long overloads to
		// keep the widths aligned.
		playerId = rnp.ReadLong();
		playerName = rnp.ReadString();
		rankId = rnp.ReadInt();
		level = rnp.ReadByte();
		// level and vipLevel are single bytes, which limits each to 0 through 255. They must stay
		// in this order, level first.
		vipLevel = rnp.ReadByte();
		icon = rnp.ReadInt();
		onLineType = rnp.ReadByte();
		// onLineType and isGive are the last two bytes. Read ends here, so a reader that expects
		// more would run past the message.
		isGive = rnp.ReadByte();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6088);
		wnp.Write(status);
		wnp.Write(playerId);
		wnp.Write(playerName);
		wnp.Write(rankId);
		wnp.Write(level);
		wnp.Write(vipLevel);
		wnp.Write(icon);
		wnp.Write(onLineType);
		wnp.Write(isGive);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_ADD_LIST : ProtocolBase
{
	/// <summary>
	/// The body is status, then a short count and that many listFriendMsg entries, following the
	/// same list rules as the other messages here.
	/// </summary>
	public const int CmdKey = 20096093;
	public short status { get; set; }
	public listFriendMsg[] friendMsgList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		int friendMsgListCount = rnp.ReadShort();
		friendMsgList = new listFriendMsg[friendMsgListCount];
		for (int i = 0; i < friendMsgListCount; i++)
		{
			friendMsgList[i] = new listFriendMsg();
			friendMsgList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6093);
		wnp.Write(status);
		// Null becomes count 0 on write, and Read always produces an array, so the list never
		// comes back as null.
		int friendMsgListCount = friendMsgList == null ? 0 : friendMsgList.Length;
		wnp.Write((short)friendMsgListCount);
		for (int i = 0; i < friendMsgListCount; i++)
			friendMsgList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_ADD_PUSH : ProtocolBase
{
	/// <summary>
	/// This message starts like C2009_GC_FRIEND_ADD_AGREE (status, playerId, playerName), but icon
	/// follows the name directly and createTime ends the record. The two layouts are therefore not
	/// interchangeable.
	/// </summary>
	public const int CmdKey = 20096086;
	public short status { get; set; }
	public long playerId { get; set; }
	public string playerName { get; set; }
	public int icon { get; set; }
	public long createTime { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		playerId = rnp.ReadLong();
		playerName = rnp.ReadString();
		icon = rnp.ReadInt();
		// createTime is read as a 64-bit long. Its unit is not defined by this code.
		createTime = rnp.ReadLong();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6086);
		wnp.Write(status);
		wnp.Write(playerId);
		wnp.Write(playerName);
		wnp.Write(icon);
		wnp.Write(createTime);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_ADD_REFUSE : ProtocolBase
{
	/// <summary>
	/// This message is header only: module 2009, command 6090, with no fields.
	/// </summary>
	public const int CmdKey = 20096090;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6090);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_ADD_REFUSE_PUSH : ProtocolBase
{
	/// <summary>
	/// This message is header only, with key 2009 * 10000 + 6091 = 20096091.
	/// </summary>
	public const int CmdKey = 20096091;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6091);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_CLEAR_ADD_LIST : ProtocolBase
{
	/// <summary>
	/// This message is header only, so Read just consumes module 2009 and command 6095.
	/// </summary>
	public const int CmdKey = 20096095;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6095);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_LINE_DOWN : ProtocolBase
{
	/// <summary>
	/// This message is header only, command 6083. It sits next to C2009_GC_FRIEND_LINE_ON's 6082.
	/// </summary>
	public const int CmdKey = 20096083;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6083);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_LINE_ON : ProtocolBase
{
	public const int CmdKey = 20096082;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6082);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_PVP : ProtocolBase
{
	/// <summary>
	/// The friend PVP messages from 6100 to 6114 are all header only. Each key is 2009 * 10000 plus
	/// the command, here 20096100.
	/// </summary>
	public const int CmdKey = 20096100;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6100);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_PVP_AGREE : ProtocolBase
{
	public const int CmdKey = 20096106;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6106);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_PVP_AGREE_PUSH : ProtocolBase
{
	public const int CmdKey = 20096107;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6107);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_PVP_ALL_REFUSE : ProtocolBase
{
	/// <summary>
	/// This message is header only, with key 20096114, the highest friend PVP command in this
	/// module.
	/// </summary>
	public const int CmdKey = 20096114;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6114);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_PVP_FEEDBACK : ProtocolBase
{
	public const int CmdKey = 20096103;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6103);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_PVP_FEEDBACK_PUSH : ProtocolBase
{
	public const int CmdKey = 20096104;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6104);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_PVP_FINISH : ProtocolBase
{
	/// <summary>
	/// This message is header only; Read and Write move just the module and command shorts for
	/// 6109.
	/// </summary>
	public const int CmdKey = 20096109;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6109);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_PVP_PUSH : ProtocolBase
{
	public const int CmdKey = 20096101;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6101);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_PVP_REFUSE : ProtocolBase
{
	public const int CmdKey = 20096111;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6111);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_PVP_REFUSE_PUSH : ProtocolBase
{
	public const int CmdKey = 20096112;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6112);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_PVP_START : ProtocolBase
{
	public const int CmdKey = 20096108;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6108);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_RECOMMEND : ProtocolBase
{
	/// <summary>
	/// The body is status, then a short count of listRecommendFriend entries, each read by the
	/// entry itself in order.
	/// </summary>
	public const int CmdKey = 20096079;
	public short status { get; set; }
	public listRecommendFriend[] recommendFriendList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		int recommendFriendListCount = rnp.ReadShort();
		recommendFriendList = new listRecommendFriend[recommendFriendListCount];
		for (int i = 0; i < recommendFriendListCount; i++)
		{
			recommendFriendList[i] = new listRecommendFriend();
			recommendFriendList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6079);
		wnp.Write(status);
		// A null recommendFriendList is sent as zero entries, and a list of 32768 or more would
		// not fit the short count.
		int recommendFriendListCount = recommendFriendList == null ? 0 : recommendFriendList.Length;
		wnp.Write((short)recommendFriendListCount);
		for (int i = 0; i < recommendFriendListCount; i++)
			recommendFriendList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_REMOVE : ProtocolBase
{
	/// <summary>
	/// This message is header only: module 2009, command 6097, key 20096097.
	/// </summary>
	public const int CmdKey = 20096097;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6097);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2009_GC_FRIEND_REMOVE_PUSH : ProtocolBase
{
	/// <summary>
	/// This message is header only, with key 2009 * 10000 + 6098. Nothing follows the two header
	/// shorts.
	/// </summary>
	public const int CmdKey = 20096098;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2009); wnp.Write((short)6098);
	}
}

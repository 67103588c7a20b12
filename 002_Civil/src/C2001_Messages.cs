// Protocol messages of module 2001 that the game names and the first commit lacks; fields are those
// its callers use, read and written in one order after the (module, command) header.
using System.Reflection;
using Net.Package;

/// <summary>
/// Body is a single long, delayTime, after the header (2001, 131); unlike the other types here it
/// declares no CmdKey constant.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_CG_CONN_HEART_131 : ProtocolBase
{
	public long delayTime { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// Discards the module and command shorts without checking them, so rnp must already sit at
		// this message's header; any other message here would be misread without an error.
		rnp.ReadShort(); rnp.ReadShort();
		delayTime = rnp.ReadLong();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		// The header goes out as module, then command, the same two shorts every Read in this
		// module skips before its body.
		wnp.Write((short)2001); wnp.Write((short)131);
		wnp.Write(delayTime);
	}
}

/// <summary>
/// Header-only message; the constant lets a caller match it to an incoming packet.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_ACTIVITY_NOTICE : ProtocolBase
{
	/// <summary>
	/// CmdKey packs both header values as module * 10000 + command: 2001 * 10000 + 136 = 20010136,
	/// the same command Write puts in its header.
	/// </summary>
	public const int CmdKey = 20010136;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// Nothing past the header is consumed, so any body bytes that follow stay in rnp for the
		// caller to handle.
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)136);
	}
}

/// <summary>
/// Header-only: Write emits (2001, 116) and Read consumes just those two shorts, matching CmdKey
/// 20010116.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_ADD_SYSOPEN : ProtocolBase
{
	public const int CmdKey = 20010116;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)116);
	}
}

/// <summary>
/// CmdKey 20010113 = 2001 * 10000 + 113; Read and Write move only the header.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_BASIS : ProtocolBase
{
	public const int CmdKey = 20010113;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)113);
	}
}

/// <summary>
/// Body is status as a short, then the ints ration, buyTimes and leftBuyTimes. Read and Write must
/// list them in the same order, because adding a field to only one side shifts every later value.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_BUY_RATIONS : ProtocolBase
{
	public const int CmdKey = 20010127;
	public short status { get; set; }
	public int ration { get; set; }
	public int buyTimes { get; set; }
	public int leftBuyTimes { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		// Status is read with ReadShort to match the short overload Write uses.
		status = rnp.ReadShort();
		ration = rnp.ReadInt();
		buyTimes = rnp.ReadInt();
		leftBuyTimes = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)127);
		wnp.Write(status);
		wnp.Write(ration);
		wnp.Write(buyTimes);
		wnp.Write(leftBuyTimes);
	}
}

/// <summary>
/// After the header (2001, 132) come status as a short and two longs, clientTime and serverTime, in
/// that order.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_CONN_HEART : ProtocolBase
{
	public const int CmdKey = 20010132;
	public short status { get; set; }
	public long clientTime { get; set; }
	public long serverTime { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		// Both timestamps are longs; reading either with a narrower call would misalign
		// serverTime.
		clientTime = rnp.ReadLong();
		serverTime = rnp.ReadLong();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)132);
		wnp.Write(status);
		wnp.Write(clientTime);
		wnp.Write(serverTime);
	}
}

/// <summary>
/// Header-only message whose CmdKey 20010129 equals 2001 * 10000 + 129.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_CONN_REAUTH : ProtocolBase
{
	public const int CmdKey = 20010129;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)129);
	}
}

/// <summary>
/// Carries no body; Read and Write handle the header (2001, 123) only.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_CONSUME : ProtocolBase
{
	public const int CmdKey = 20010123;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)123);
	}
}

/// <summary>
/// Header-only: CmdKey 20010105 lines up with command 105 in Write.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_CREATE : ProtocolBase
{
	public const int CmdKey = 20010105;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)105);
	}
}

/// <summary>
/// Moves only the header (2001, 142), which matches CmdKey 20010142.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_CROSS_SERVER_RANKLIST_LIST : ProtocolBase
{
	public const int CmdKey = 20010142;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)142);
	}
}

/// <summary>
/// Header-only message: CmdKey 20010107 = 2001 * 10000 + 107.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_DELETE : ProtocolBase
{
	public const int CmdKey = 20010107;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)107);
	}
}

/// <summary>
/// Body is status, then a short count and that many RewardList entries, each of which reads or
/// writes itself at the current packet position.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_FIGHT_DROPS : ProtocolBase
{
	public const int CmdKey = 20010134;
	public short status { get; set; }
	public RewardList[] rewardList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		// Read builds a fresh array of exactly the count it reads, so a count of zero yields an
		// empty array, never null.
		int rewardListCount = rnp.ReadShort();
		rewardList = new RewardList[rewardListCount];
		for (int i = 0; i < rewardListCount; i++)
		{
			rewardList[i] = new RewardList();
			// Entries are read back to back; if one RewardList reads the wrong number of bytes,
			// every entry after it is misplaced.
			rewardList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)134);
		wnp.Write(status);
		// A null rewardList goes out as count 0, so after a round trip it comes back as an empty
		// array rather than null.
		int rewardListCount = rewardList == null ? 0 : rewardList.Length;
		// Length is cast to short, so only lists of up to 32767 entries keep their true count;
		// 40000 entries would be sent as -25536.
		wnp.Write((short)rewardListCount);
		for (int i = 0; i < rewardListCount; i++)
			rewardList[i].Write(wnp);
	}
}

/// <summary>
/// Body holds nothing but a short-counted list of ListFunStatus entries, with no leading status
/// short.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_GET_FUNCTION_STATUS : ProtocolBase
{
	public const int CmdKey = 20010146;
	public ListFunStatus[] funStatusList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		int funStatusListCount = rnp.ReadShort();
		funStatusList = new ListFunStatus[funStatusListCount];
		for (int i = 0; i < funStatusListCount; i++)
		{
			funStatusList[i] = new ListFunStatus();
			funStatusList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)146);
		// A null funStatusList is written as an empty list, and its count is limited by the short
		// cast.
		int funStatusListCount = funStatusList == null ? 0 : funStatusList.Length;
		wnp.Write((short)funStatusListCount);
		for (int i = 0; i < funStatusListCount; i++)
			funStatusList[i].Write(wnp);
	}
}

/// <summary>
/// Body is status, playerId, name, a run of int player fields, gangName between vipLevel and
/// cityCount, then three short-counted lists in the order attrList, playerCardList, lawIdList.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_GET_PLAYER_INFO : ProtocolBase
{
	public const int CmdKey = 20010158;
	public short status { get; set; }
	public long playerId { get; set; }
	public string name { get; set; }
	public int level { get; set; }
	public int iconId { get; set; }
	public int vipLevel { get; set; }
	public string gangName { get; set; }
	public int cityCount { get; set; }
	public int rankId { get; set; }
	public int wins { get; set; }
	public int strategosId { get; set; }
	public int strategosLevel { get; set; }
	public int strategosStar { get; set; }
	public listAttr[] attrList { get; set; }
	public listPlayerCard[] playerCardList { get; set; }
	public listLawId[] lawIdList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		playerId = rnp.ReadLong();
		// Strings are read in place between ints, so ReadString must take exactly as many bytes as
		// Write used for name.
		name = rnp.ReadString();
		level = rnp.ReadInt();
		iconId = rnp.ReadInt();
		vipLevel = rnp.ReadInt();
		gangName = rnp.ReadString();
		cityCount = rnp.ReadInt();
		rankId = rnp.ReadInt();
		wins = rnp.ReadInt();
		strategosId = rnp.ReadInt();
		strategosLevel = rnp.ReadInt();
		strategosStar = rnp.ReadInt();
		// Each list's count sits just before its own entries, so the lists have to be consumed in
		// this order.
		int attrListCount = rnp.ReadShort();
		attrList = new listAttr[attrListCount];
		for (int i = 0; i < attrListCount; i++)
		{
			attrList[i] = new listAttr();
			attrList[i].Read(rnp);
		}
		int playerCardListCount = rnp.ReadShort();
		playerCardList = new listPlayerCard[playerCardListCount];
		for (int i = 0; i < playerCardListCount; i++)
		{
			playerCardList[i] = new listPlayerCard();
			playerCardList[i].Read(rnp);
		}
		int lawIdListCount = rnp.ReadShort();
		lawIdList = new listLawId[lawIdListCount];
		for (int i = 0; i < lawIdListCount; i++)
		{
			lawIdList[i] = new listLawId();
			lawIdList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)158);
		wnp.Write(status);
		wnp.Write(playerId);
		wnp.Write(name);
		wnp.Write(level);
		wnp.Write(iconId);
		wnp.Write(vipLevel);
		wnp.Write(gangName);
		wnp.Write(cityCount);
		wnp.Write(rankId);
		wnp.Write(wins);
		wnp.Write(strategosId);
		wnp.Write(strategosLevel);
		wnp.Write(strategosStar);
		// Writes each list as a short count followed by its entries, mirroring Read; a null list
		// is sent with count 0.
		int attrListCount = attrList == null ? 0 : attrList.Length;
		wnp.Write((short)attrListCount);
		for (int i = 0; i < attrListCount; i++)
			attrList[i].Write(wnp);
		int playerCardListCount = playerCardList == null ? 0 : playerCardList.Length;
		wnp.Write((short)playerCardListCount);
		for (int i = 0; i < playerCardListCount; i++)
			playerCardList[i].Write(wnp);
		int lawIdListCount = lawIdList == null ? 0 : lawIdList.Length;
		wnp.Write((short)lawIdListCount);
		for (int i = 0; i < lawIdListCount; i++)
			lawIdList[i].Write(wnp);
	}
}

/// <summary>
/// Header-only: CmdKey 20010154 pairs with command 154.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_GET_RATION_CD : ProtocolBase
{
	public const int CmdKey = 20010154;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)154);
	}
}

/// <summary>
/// Moves only the header (2001, 110), matching CmdKey 20010110.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_GS_DOWN : ProtocolBase
{
	public const int CmdKey = 20010110;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)110);
	}
}

/// <summary>
/// Header-only message; its CmdKey 20010109 is 2001 * 10000 + 109.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_LOGIN : ProtocolBase
{
	public const int CmdKey = 20010109;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)109);
	}
}

/// <summary>
/// Body is status, source and outputModelID, then six int amounts from exp to ration, then an item
/// list and a card list, each sent as a short count plus entries.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_OUTPUT : ProtocolBase
{
	public const int CmdKey = 20010115;
	public short status { get; set; }
	public int source { get; set; }
	public int outputModelID { get; set; }
	public int exp { get; set; }
	public int gold { get; set; }
	public int diamond { get; set; }
	public int meritoriousCoin { get; set; }
	public int gangCoin { get; set; }
	public int ration { get; set; }
	public listOutputItem[] outputItemList { get; set; }
	public listOutputCard[] outputCardList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		source = rnp.ReadInt();
		outputModelID = rnp.ReadInt();
		exp = rnp.ReadInt();
		gold = rnp.ReadInt();
		diamond = rnp.ReadInt();
		meritoriousCoin = rnp.ReadInt();
		gangCoin = rnp.ReadInt();
		ration = rnp.ReadInt();
		// The card list's count follows the last item entry, so item entries must be read in full
		// before it.
		int outputItemListCount = rnp.ReadShort();
		outputItemList = new listOutputItem[outputItemListCount];
		for (int i = 0; i < outputItemListCount; i++)
		{
			outputItemList[i] = new listOutputItem();
			outputItemList[i].Read(rnp);
		}
		int outputCardListCount = rnp.ReadShort();
		outputCardList = new listOutputCard[outputCardListCount];
		for (int i = 0; i < outputCardListCount; i++)
		{
			outputCardList[i] = new listOutputCard();
			outputCardList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)115);
		wnp.Write(status);
		wnp.Write(source);
		wnp.Write(outputModelID);
		wnp.Write(exp);
		wnp.Write(gold);
		wnp.Write(diamond);
		wnp.Write(meritoriousCoin);
		wnp.Write(gangCoin);
		wnp.Write(ration);
		// Null lists are written with count 0, and each count must fit in a short.
		int outputItemListCount = outputItemList == null ? 0 : outputItemList.Length;
		wnp.Write((short)outputItemListCount);
		for (int i = 0; i < outputItemListCount; i++)
			outputItemList[i].Write(wnp);
		int outputCardListCount = outputCardList == null ? 0 : outputCardList.Length;
		wnp.Write((short)outputCardListCount);
		for (int i = 0; i < outputCardListCount; i++)
			outputCardList[i].Write(wnp);
	}
}

/// <summary>
/// Same layout as C2001_GC_FIGHT_DROPS with an int source between status and the reward list.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_OUTPUT_REWARD : ProtocolBase
{
	public const int CmdKey = 20010144;
	public short status { get; set; }
	public int source { get; set; }
	public RewardList[] rewardList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		source = rnp.ReadInt();
		// As in the other list messages, a zero count gives an empty array.
		int rewardListCount = rnp.ReadShort();
		rewardList = new RewardList[rewardListCount];
		for (int i = 0; i < rewardListCount; i++)
		{
			rewardList[i] = new RewardList();
			rewardList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)144);
		wnp.Write(status);
		wnp.Write(source);
		int rewardListCount = rewardList == null ? 0 : rewardList.Length;
		wnp.Write((short)rewardListCount);
		for (int i = 0; i < rewardListCount; i++)
			rewardList[i].Write(wnp);
	}
}

/// <summary>
/// Header-only: CmdKey 20010139 equals 2001 * 10000 + 139.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_PLAYER_INFO : ProtocolBase
{
	public const int CmdKey = 20010139;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)139);
	}
}

/// <summary>
/// Handles only the header (2001, 125), matching CmdKey 20010125.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_PLAYER_SYSTEM_ATTR : ProtocolBase
{
	public const int CmdKey = 20010125;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)125);
	}
}

/// <summary>
/// Header-only message with command 120, giving CmdKey 20010120.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_PLAYER_UPDATE_ICON : ProtocolBase
{
	public const int CmdKey = 20010120;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)120);
	}
}

/// <summary>
/// Body is only status and playerId as a long; no name field follows them.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_PLAYER_UPDATE_NAME : ProtocolBase
{
	public const int CmdKey = 20010122;
	public short status { get; set; }
	public long playerId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		playerId = rnp.ReadLong();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)122);
		wnp.Write(status);
		wnp.Write(playerId);
	}
}

/// <summary>
/// Header-only: CmdKey 20010164 matches command 164.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_PUSH_GM_OPERATION : ProtocolBase
{
	public const int CmdKey = 20010164;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)164);
	}
}

/// <summary>
/// Moves the header (2001, 162) and nothing else.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_PUSH_MEREG_NAME : ProtocolBase
{
	public const int CmdKey = 20010162;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)162);
	}
}

/// <summary>
/// Header-only message; CmdKey 20010140 = 2001 * 10000 + 140.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_PUSH_SWORD : ProtocolBase
{
	public const int CmdKey = 20010140;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)140);
	}
}

/// <summary>
/// No body; Read and Write handle the header (2001, 138) only.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_REWARDS : ProtocolBase
{
	public const int CmdKey = 20010138;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)138);
	}
}

/// <summary>
/// Header-only: CmdKey 20010150 lines up with command 150 in Write.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_RE_LOGIN : ProtocolBase
{
	public const int CmdKey = 20010150;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)150);
	}
}

/// <summary>
/// Moves only the header (2001, 152), matching CmdKey 20010152.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_SERVER_CLOSE : ProtocolBase
{
	public const int CmdKey = 20010152;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)152);
	}
}

/// <summary>
/// Header-only message whose CmdKey 20010114 equals 2001 * 10000 + 114.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_SYSTEM_OPEN : ProtocolBase
{
	public const int CmdKey = 20010114;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)114);
	}
}

/// <summary>
/// Body is a single int, diamond, after the header (2001, 112).
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_UPDATE_DIAMOND : ProtocolBase
{
	public const int CmdKey = 20010112;
	public int diamond { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		diamond = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)112);
		wnp.Write(diamond);
	}
}

/// <summary>
/// Body is a single int, gold, after the header (2001, 111); CmdKey 20010111 follows the same
/// packing.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_UPDATE_GOLD : ProtocolBase
{
	public const int CmdKey = 20010111;
	public int gold { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		gold = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)111);
		wnp.Write(gold);
	}
}

/// <summary>
/// Header-only: CmdKey 20010117 pairs with command 117.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_UPDATE_RATION : ProtocolBase
{
	public const int CmdKey = 20010117;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)117);
	}
}

/// <summary>
/// Moves the header (2001, 156) and nothing else.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_UPLOAD_LOGS : ProtocolBase
{
	public const int CmdKey = 20010156;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2001); wnp.Write((short)156);
	}
}

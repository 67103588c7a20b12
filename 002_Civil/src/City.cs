/*
 * Maps binary network packets to typed properties, one class per packet, each with a Read and
 * Write pair. Every packet starts with two 16-bit header values, a package type and a command
 * type. The fields after the header are read and written in one fixed order, so the two sides stay
 * in step only while that order is kept. Classes named _CG_ put the command number in the class
 * name; classes named _GC_ hold a CmdKey and begin their body with a status short. Lists travel as
 * a 16-bit count followed by each element's own Read or Write on the same packet object.
 */
using System.Reflection;
using seldania.table;
using System.Net.Sockets;
using Net.Package;
using Config;
using UnityEngine;

#region ClassObf
/// <summary>
/// Header-only request: the packet holds just package type 3036 and command 1073, so Read has
/// nothing to fill and Write emits only the two shorts.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C3036_CG_CITY_GET_BUY_VILATILY_1073 : ProtocolBase
{
	public C3036_CG_CITY_GET_BUY_VILATILY_1073()
	{
	}

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// Both header values are read into locals and dropped, not compared with 3036/1073. The
		// caller must already have chosen this class from the header, and these reads only move
		// the packet past it.
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();

	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		// The pair written here must match the 1073 in the class name, since nothing else in this
		// request tells it apart.
		wnp.Write((short)3036);
		wnp.Write((short)1073);
	}

}
#endregion


#region ClassObf
/// <summary>
/// Reply with command 1074, one above the 1073 request. Its body is a status short followed by an
/// int buyCount.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C3036_GC_CITY_GET_BUY_VILATILY : ProtocolBase
{
	/// <summary>
	/// CmdKey packs the header pair into one int: 3036 × 10000 + 1074 = 30361074. It stays equal to
	/// what Write emits only if both are changed together.
	/// </summary>
	public const int CmdKey = 30361074;

	public C3036_GC_CITY_GET_BUY_VILATILY()
	{
	}

	public short status {get; set;}

	public int buyCount {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// Reading past the header makes status the next value. Dropping either of these two reads
		// would shift every later field by one short.
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.buyCount = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)3036);
		wnp.Write((short)1074);
		// Body fields are written in the order Read takes them: status, then buyCount.
		wnp.Write(this.status);
		wnp.Write(this.buyCount);
	}

}
#endregion


#region ClassObf
/// <summary>
/// Command 1076 carries status, messageId, iconId, a name string, then a counted list of
/// mapTextParams. CmdKey is 3036 × 10000 + 1076.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C3036_GC_CITY_MESSAGE : ProtocolBase
{
	public const int CmdKey = 30361076;

	public C3036_GC_CITY_MESSAGE()
	{
	}

	public short status {get; set;}

	public int messageId {get; set;}

	public int iconId {get; set;}

	public string name {get; set;}

	public mapTextParams[] textParamsMap {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.messageId = rnp.ReadInt();
		this.iconId = rnp.ReadInt();
		this.name = rnp.ReadString();
		// The list size is a signed 16-bit prefix read just before the elements, so one packet
		// holds at most 32767 entries. Each element is created, then reads its own fields from the
		// same packet, continuing where the count left off.
		int textParamsMapCount = rnp.ReadShort();
		this.textParamsMap = new mapTextParams[textParamsMapCount];
		for (int i = 0; i < textParamsMapCount; i++)
		{
			this.textParamsMap[i] = new mapTextParams();
			// If an element reads more or fewer values than its Write sends, every later element
			// and field is misaligned, because no per-element length is sent.
			this.textParamsMap[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)3036);
		wnp.Write((short)1076);
		wnp.Write(this.status);
		wnp.Write(this.messageId);
		wnp.Write(this.iconId);
		wnp.Write(this.name);
		// A null array is sent as count 0, so the receiving Read builds an empty array, not null.
		// A round trip turns null into a zero-length array.
		int textParamsMapCount = this.textParamsMap == null ? 0 : this.textParamsMap.Length;
		// The length goes out as 16 bits and equals Length only for 0 to 32767. Larger lengths
		// change value in the cast, and Read on the other side would then use that changed count.
		wnp.Write((short)textParamsMapCount);
		for (int i = 0; i < textParamsMapCount; i++)
		{
			// Elements write themselves in index order, the same order Read fills the array.
			this.textParamsMap[i].Write(wnp);
		}
	}

}
#endregion


#region ClassObf
/// <summary>
/// Request 1077 sends a single strongholdId. The reply class below uses command 1078 and carries
/// strongholdId back.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C3036_CG_GET_HOLD_STRATEGOS_1077 : ProtocolBase
{
	public C3036_CG_GET_HOLD_STRATEGOS_1077()
	{
	}

	public int strongholdId {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.strongholdId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)3036);
		wnp.Write((short)1077);
		wnp.Write(this.strongholdId);
	}

}
#endregion


#region ClassObf
/// <summary>
/// Reply 1078: eight scalar fields, then three counted lists in a fixed order: cardList,
/// strategosList, HoldCardList.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C3036_GC_GET_HOLD_STRATEGOS : ProtocolBase
{
	public const int CmdKey = 30361078;

	public C3036_GC_GET_HOLD_STRATEGOS()
	{
	}

	public short status {get; set;}

	public long playerId {get; set;}

	public int strongholdId {get; set;}

	public string name {get; set;}

	public int iconId {get; set;}

	public int sword {get; set;}

	public long protectEndTime {get; set;}

	public int strategosId {get; set;}

	public CityListCard[] cardList {get; set;}

	public CityListStrategos[] strategosList {get; set;}

	public listCardId[] HoldCardList {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.playerId = rnp.ReadLong();
		this.strongholdId = rnp.ReadInt();
		this.name = rnp.ReadString();
		this.iconId = rnp.ReadInt();
		this.sword = rnp.ReadInt();
		this.protectEndTime = rnp.ReadLong();
		this.strategosId = rnp.ReadInt();
		// The three lists follow one another directly, each with its own count just before its
		// elements. The strategosList count is found only after every cardList element has read
		// its fields, so an error in one element type misplaces both later lists.
		int cardListCount = rnp.ReadShort();
		this.cardList = new CityListCard[cardListCount];
		for (int i = 0; i < cardListCount; i++)
		{
			this.cardList[i] = new CityListCard();
			this.cardList[i].Read(rnp);
		}
		int strategosListCount = rnp.ReadShort();
		this.strategosList = new CityListStrategos[strategosListCount];
		for (int i = 0; i < strategosListCount; i++)
		{
			this.strategosList[i] = new CityListStrategos();
			this.strategosList[i].Read(rnp);
		}
		int HoldCardListCount = rnp.ReadShort();
		this.HoldCardList = new listCardId[HoldCardListCount];
		for (int i = 0; i < HoldCardListCount; i++)
		{
			this.HoldCardList[i] = new listCardId();
			this.HoldCardList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)3036);
		wnp.Write((short)1078);
		wnp.Write(this.status);
		wnp.Write(this.playerId);
		wnp.Write(this.strongholdId);
		wnp.Write(this.name);
		wnp.Write(this.iconId);
		wnp.Write(this.sword);
		wnp.Write(this.protectEndTime);
		wnp.Write(this.strategosId);
		// Each list is checked for null on its own, so any of the three may be null and is sent as
		// count 0.
		int cardListCount = this.cardList == null ? 0 : this.cardList.Length;
		wnp.Write((short)cardListCount);
		for (int i = 0; i < cardListCount; i++)
		{
			this.cardList[i].Write(wnp);
		}
		int strategosListCount = this.strategosList == null ? 0 : this.strategosList.Length;
		wnp.Write((short)strategosListCount);
		for (int i = 0; i < strategosListCount; i++)
		{
			this.strategosList[i].Write(wnp);
		}
		int HoldCardListCount = this.HoldCardList == null ? 0 : this.HoldCardList.Length;
		wnp.Write((short)HoldCardListCount);
		for (int i = 0; i < HoldCardListCount; i++)
		{
			this.HoldCardList[i].Write(wnp);
		}
	}

}
#endregion


#region ClassObf
/// <summary>
/// Command 1080 carries strongholdId, two long ids, attackName and a one-byte isAttack flag. CmdKey
/// is 3036 × 10000 + 1080.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C3036_GC_CITY_PUSH_ATTACK_INFO : ProtocolBase
{
	public const int CmdKey = 30361080;

	public C3036_GC_CITY_PUSH_ATTACK_INFO()
	{
	}

	public short status {get; set;}

	public int strongholdId {get; set;}

	public long attackId {get; set;}

	public long attackGangId {get; set;}

	public string attackName {get; set;}

	public byte isAttack {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.strongholdId = rnp.ReadInt();
		this.attackId = rnp.ReadLong();
		this.attackGangId = rnp.ReadLong();
		this.attackName = rnp.ReadString();
		// isAttack is the last field and is read as one byte. Write must keep the byte width, or
		// the receiver's reads stop matching the sent data.
		this.isAttack = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)3036);
		wnp.Write((short)1080);
		wnp.Write(this.status);
		wnp.Write(this.strongholdId);
		wnp.Write(this.attackId);
		wnp.Write(this.attackGangId);
		wnp.Write(this.attackName);
		wnp.Write(this.isAttack);
	}

}
#endregion


#region ClassObf
/// <summary>
/// Package type 2030 has its own command numbers. This request, 1000, sends a cityShopId, and the
/// reply below uses 1001.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2030_CG_CITY_SHOP_1000 : ProtocolBase
{
	public C2030_CG_CITY_SHOP_1000()
	{
	}

	public int cityShopId {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.cityShopId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2030);
		wnp.Write((short)1000);
		wnp.Write(this.cityShopId);
	}

}
#endregion


#region ClassObf
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2030_GC_CITY_SHOP : ProtocolBase
{
	/// <summary>
	/// 2030 × 10000 + 1001 = 20301001.
	/// </summary>
	public const int CmdKey = 20301001;

	public C2030_GC_CITY_SHOP()
	{
	}

	public short status {get; set;}

	public int cityShopId {get; set;}

	public listItem[] itemList {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.cityShopId = rnp.ReadInt();
		// itemList uses the same count-then-elements layout. A count of 0 gives a zero-length
		// array and no element reads.
		int itemListCount = rnp.ReadShort();
		this.itemList = new listItem[itemListCount];
		for (int i = 0; i < itemListCount; i++)
		{
			this.itemList[i] = new listItem();
			this.itemList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2030);
		wnp.Write((short)1001);
		wnp.Write(this.status);
		wnp.Write(this.cityShopId);
		// A null itemList is sent as an empty list, the same null rule as the other lists here.
		int itemListCount = this.itemList == null ? 0 : this.itemList.Length;
		wnp.Write((short)itemListCount);
		for (int i = 0; i < itemListCount; i++)
		{
			this.itemList[i].Write(wnp);
		}
	}

}
#endregion


#region ClassObf
/// <summary>
/// Request 1003 sends cityShopId, then itemId. Reply 1004 sends the same two ints back after
/// status, in the same order.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2030_CG_CITY_SHOP_BUY_ITEM_1003 : ProtocolBase
{
	public C2030_CG_CITY_SHOP_BUY_ITEM_1003()
	{
	}

	public int cityShopId {get; set;}

	public int itemId {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.cityShopId = rnp.ReadInt();
		this.itemId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2030);
		wnp.Write((short)1003);
		wnp.Write(this.cityShopId);
		wnp.Write(this.itemId);
	}

}
#endregion


#region ClassObf
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2030_GC_CITY_SHOP_BUY_ITEM : ProtocolBase
{
	/// <summary>
	/// 2030 × 10000 + 1004 = 20301004.
	/// </summary>
	public const int CmdKey = 20301004;

	public C2030_GC_CITY_SHOP_BUY_ITEM()
	{
	}

	public short status {get; set;}

	public int cityShopId {get; set;}

	public int itemId {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		// After the status short come two ints. Swapping cityShopId and itemId would keep the
		// length the same and raise no error, but would mix up the values.
		this.status = rnp.ReadShort();
		this.cityShopId = rnp.ReadInt();
		this.itemId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2030);
		wnp.Write((short)1004);
		wnp.Write(this.status);
		wnp.Write(this.cityShopId);
		wnp.Write(this.itemId);
	}

}
#endregion


#region ClassObf
/// <summary>
/// Request 1005 sends only cityShopId, and reply 1006 returns status plus that id.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2030_CG_CITY_SHOP_REFRESH_1005 : ProtocolBase
{
	public C2030_CG_CITY_SHOP_REFRESH_1005()
	{
	}

	public int cityShopId {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.cityShopId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2030);
		wnp.Write((short)1005);
		wnp.Write(this.cityShopId);
	}

}
#endregion


#region ClassObf
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2030_GC_CITY_SHOP_REFRESH : ProtocolBase
{
	/// <summary>
	/// 2030 × 10000 + 1006 = 20301006.
	/// </summary>
	public const int CmdKey = 20301006;

	public C2030_GC_CITY_SHOP_REFRESH()
	{
	}

	public short status {get; set;}

	public int cityShopId {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.cityShopId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2030);
		wnp.Write((short)1006);
		wnp.Write(this.status);
		wnp.Write(this.cityShopId);
	}

}
#endregion


#region ClassObf
/// <summary>
/// Header-only request in package type 2060, command 1001. Read and Write handle only the two
/// header shorts.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2060_CG_COLOSSEUM_SYSTEM_1001 : ProtocolBase
{
	public C2060_CG_COLOSSEUM_SYSTEM_1001()
	{
	}

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();

	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2060);
		wnp.Write((short)1001);
	}

}
#endregion


#region ClassObf
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2060_GC_COLOSSEUM_SYSTEM : ProtocolBase
{
	/// <summary>
	/// 2060 × 10000 + 1002 = 20601002.
	/// </summary>
	public const int CmdKey = 20601002;

	public C2060_GC_COLOSSEUM_SYSTEM()
	{
	}

	public short status {get; set;}

	public int times {get; set;}

	public int freeTimes {get; set;}

	public long cdTime {get; set;}

	public int tips {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		// The body is status, two ints, one long cdTime, then an int tips. The long sits between
		// ints, so its width must match on both sides.
		this.status = rnp.ReadShort();
		this.times = rnp.ReadInt();
		this.freeTimes = rnp.ReadInt();
		this.cdTime = rnp.ReadLong();
		this.tips = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2060);
		wnp.Write((short)1002);
		wnp.Write(this.status);
		wnp.Write(this.times);
		wnp.Write(this.freeTimes);
		wnp.Write(this.cdTime);
		wnp.Write(this.tips);
	}

}
#endregion


#region ClassObf
/// <summary>
/// Header-only request 1003. Its reply, 1004, carries only status.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2060_CG_COLOSSEUM_DUN_1003 : ProtocolBase
{
	public C2060_CG_COLOSSEUM_DUN_1003()
	{
	}

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();

	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2060);
		wnp.Write((short)1003);
	}

}
#endregion


#region ClassObf
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2060_GC_COLOSSEUM_DUN : ProtocolBase
{
	/// <summary>
	/// 2060 × 10000 + 1004 = 20601004.
	/// </summary>
	public const int CmdKey = 20601004;

	public C2060_GC_COLOSSEUM_DUN()
	{
	}

	public short status {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.status = rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2060);
		wnp.Write((short)1004);
		wnp.Write(this.status);
	}

}
#endregion


#region ClassObf
/// <summary>
/// Command 1008 has status, an int modelId and a one-byte fightResult, in that order. CmdKey is
/// 2060 × 10000 + 1008 = 20601008.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2060_GC_COLOSSEUM_DUN_RESULT : ProtocolBase
{
	public const int CmdKey = 20601008;

	public C2060_GC_COLOSSEUM_DUN_RESULT()
	{
	}

	public short status {get; set;}

	public int modelId {get; set;}

	public byte fightResult {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.modelId = rnp.ReadInt();
		// fightResult is read as one byte, like isAttack above, while the flags in package type
		// 2076 use full ints.
		this.fightResult = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2060);
		wnp.Write((short)1008);
		wnp.Write(this.status);
		wnp.Write(this.modelId);
		wnp.Write(this.fightResult);
	}

}
#endregion


#region ClassObf
/// <summary>
/// Package type 2076 starts with request 1001, which sends one contestType int.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2076_CG_GET_CONTEST_INFO_1001 : ProtocolBase
{
	public C2076_CG_GET_CONTEST_INFO_1001()
	{
	}

	public int contestType {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.contestType = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1001);
		wnp.Write(this.contestType);
	}

}
#endregion


#region ClassObf
/// <summary>
/// Reply 1002 sends contestCount as its own int, separate from the contestRoomList length. Read
/// sizes the array only from the 16-bit prefix, never from contestCount, so the two values can
/// differ.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2076_GC_GET_CONTEST_INFO : ProtocolBase
{
	public const int CmdKey = 20761002;

	public C2076_GC_GET_CONTEST_INFO()
	{
	}

	public short status {get; set;}

	public int contestCount {get; set;}

	public int contestType {get; set;}

	public int roomIndex {get; set;}

	public listContestRoom[] contestRoomList {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.contestCount = rnp.ReadInt();
		this.contestType = rnp.ReadInt();
		this.roomIndex = rnp.ReadInt();
		// The room list count comes after the three ints contestCount, contestType and roomIndex.
		int contestRoomListCount = rnp.ReadShort();
		this.contestRoomList = new listContestRoom[contestRoomListCount];
		for (int i = 0; i < contestRoomListCount; i++)
		{
			this.contestRoomList[i] = new listContestRoom();
			this.contestRoomList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1002);
		wnp.Write(this.status);
		wnp.Write(this.contestCount);
		wnp.Write(this.contestType);
		wnp.Write(this.roomIndex);
		int contestRoomListCount = this.contestRoomList == null ? 0 : this.contestRoomList.Length;
		wnp.Write((short)contestRoomListCount);
		for (int i = 0; i < contestRoomListCount; i++)
		{
			this.contestRoomList[i].Write(wnp);
		}
	}

}
#endregion


#region ClassObf
/// <summary>
/// Command 1004 sends name and serverName as two strings in a row, then rank, a long nextFightTime
/// and two player counts. The contesterList size comes only from its own prefix, not from
/// leftPlayerCount or playerCount.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2076_GC_KNOCKOUT_CONTEST_INFO : ProtocolBase
{
	public const int CmdKey = 20761004;

	public C2076_GC_KNOCKOUT_CONTEST_INFO()
	{
	}

	public short status {get; set;}

	public int contestType {get; set;}

	public int iconId {get; set;}

	public string name {get; set;}

	public string serverName {get; set;}

	public int rank {get; set;}

	public long nextFightTime {get; set;}

	public int leftPlayerCount {get; set;}

	public int playerCount {get; set;}

	public listContester[] contesterList {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.contestType = rnp.ReadInt();
		this.iconId = rnp.ReadInt();
		// The two strings are read one after the other, so each one's encoding must end exactly
		// where ReadString expects for serverName to start in the right place.
		this.name = rnp.ReadString();
		this.serverName = rnp.ReadString();
		this.rank = rnp.ReadInt();
		this.nextFightTime = rnp.ReadLong();
		this.leftPlayerCount = rnp.ReadInt();
		this.playerCount = rnp.ReadInt();
		int contesterListCount = rnp.ReadShort();
		this.contesterList = new listContester[contesterListCount];
		for (int i = 0; i < contesterListCount; i++)
		{
			this.contesterList[i] = new listContester();
			this.contesterList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1004);
		wnp.Write(this.status);
		wnp.Write(this.contestType);
		wnp.Write(this.iconId);
		wnp.Write(this.name);
		wnp.Write(this.serverName);
		wnp.Write(this.rank);
		wnp.Write(this.nextFightTime);
		wnp.Write(this.leftPlayerCount);
		wnp.Write(this.playerCount);
		int contesterListCount = this.contesterList == null ? 0 : this.contesterList.Length;
		wnp.Write((short)contesterListCount);
		for (int i = 0; i < contesterListCount; i++)
		{
			this.contesterList[i].Write(wnp);
		}
	}

}
#endregion


#region ClassObf
/// <summary>
/// Request 1005 sends contestType, then roomIndex. Reply 1006 carries both back, with loopCount
/// between them.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2076_CG_GET_CONTEST_ROOM_INFO_1005 : ProtocolBase
{
	public C2076_CG_GET_CONTEST_ROOM_INFO_1005()
	{
	}

	public int contestType {get; set;}

	public int roomIndex {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.contestType = rnp.ReadInt();
		this.roomIndex = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1005);
		wnp.Write(this.contestType);
		wnp.Write(this.roomIndex);
	}

}
#endregion


#region ClassObf
/// <summary>
/// Reply 1006: ten scalar fields, then roomContesterList. isReceiveReward is a full int, not a
/// byte.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2076_GC_GET_CONTEST_ROOM_INFO : ProtocolBase
{
	public const int CmdKey = 20761006;

	public C2076_GC_GET_CONTEST_ROOM_INFO()
	{
	}

	public short status {get; set;}

	public int contestType {get; set;}

	public int loopCount {get; set;}

	public int roomIndex {get; set;}

	public long nextFightTime {get; set;}

	public long embattleEndTime {get; set;}

	public long guessEndTime {get; set;}

	public int leftGuessCount {get; set;}

	public int guessGoldReward {get; set;}

	public int isReceiveReward {get; set;}

	public listRoomContester[] roomContesterList {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.contestType = rnp.ReadInt();
		this.loopCount = rnp.ReadInt();
		this.roomIndex = rnp.ReadInt();
		// Three longs are read one after another: nextFightTime, embattleEndTime, guessEndTime.
		// Reordering them keeps the packet the same length, so it would not fail; it would only
		// attach values to the wrong fields.
		this.nextFightTime = rnp.ReadLong();
		this.embattleEndTime = rnp.ReadLong();
		this.guessEndTime = rnp.ReadLong();
		this.leftGuessCount = rnp.ReadInt();
		this.guessGoldReward = rnp.ReadInt();
		this.isReceiveReward = rnp.ReadInt();
		int roomContesterListCount = rnp.ReadShort();
		this.roomContesterList = new listRoomContester[roomContesterListCount];
		for (int i = 0; i < roomContesterListCount; i++)
		{
			this.roomContesterList[i] = new listRoomContester();
			this.roomContesterList[i].Read(rnp);
		}
	}

	/// <summary>
	/// The write order must stay exactly as in Read. The ints and longs sit side by side, and only
	/// the order tells them apart.
	/// </summary>
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1006);
		wnp.Write(this.status);
		wnp.Write(this.contestType);
		wnp.Write(this.loopCount);
		wnp.Write(this.roomIndex);
		wnp.Write(this.nextFightTime);
		wnp.Write(this.embattleEndTime);
		wnp.Write(this.guessEndTime);
		wnp.Write(this.leftGuessCount);
		wnp.Write(this.guessGoldReward);
		wnp.Write(this.isReceiveReward);
		int roomContesterListCount = this.roomContesterList == null ? 0 : this.roomContesterList.Length;
		wnp.Write((short)roomContesterListCount);
		for (int i = 0; i < roomContesterListCount; i++)
		{
			this.roomContesterList[i].Write(wnp);
		}
	}

}
#endregion


#region ClassObf
/// <summary>
/// Request 1007 sends contestType, roomIndex and a long playerId, which reply 1008 returns after
/// status.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2076_CG_CONTEST_GUESS_1007 : ProtocolBase
{
	public C2076_CG_CONTEST_GUESS_1007()
	{
	}

	public int contestType {get; set;}

	public int roomIndex {get; set;}

	public long playerId {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.contestType = rnp.ReadInt();
		this.roomIndex = rnp.ReadInt();
		this.playerId = rnp.ReadLong();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1007);
		wnp.Write(this.contestType);
		wnp.Write(this.roomIndex);
		wnp.Write(this.playerId);
	}

}
#endregion


#region ClassObf
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2076_GC_CONTEST_GUESS : ProtocolBase
{
	/// <summary>
	/// 2076 × 10000 + 1008 = 20761008.
	/// </summary>
	public const int CmdKey = 20761008;

	public C2076_GC_CONTEST_GUESS()
	{
	}

	public short status {get; set;}

	public int contestType {get; set;}

	public int roomIndex {get; set;}

	public long playerId {get; set;}

	public long gold {get; set;}

	public int position {get; set;}

	public int leftGuessCount {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.contestType = rnp.ReadInt();
		this.roomIndex = rnp.ReadInt();
		this.playerId = rnp.ReadLong();
		// gold is a long here, while guessGoldReward in reply 1006 is an int. Each must keep its
		// own width on the wire.
		this.gold = rnp.ReadLong();
		this.position = rnp.ReadInt();
		this.leftGuessCount = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1008);
		wnp.Write(this.status);
		wnp.Write(this.contestType);
		wnp.Write(this.roomIndex);
		wnp.Write(this.playerId);
		wnp.Write(this.gold);
		wnp.Write(this.position);
		wnp.Write(this.leftGuessCount);
	}

}
#endregion


#region ClassObf
/// <summary>
/// Request 1009 sends contestType and an int isReady, and reply 1010 returns both after status.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2076_CG_CONTEST_READY_FIGHT_1009 : ProtocolBase
{
	public C2076_CG_CONTEST_READY_FIGHT_1009()
	{
	}

	public int contestType {get; set;}

	public int isReady {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.contestType = rnp.ReadInt();
		this.isReady = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1009);
		wnp.Write(this.contestType);
		wnp.Write(this.isReady);
	}

}
#endregion


#region ClassObf
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2076_GC_CONTEST_READY_FIGHT : ProtocolBase
{
	/// <summary>
	/// 2076 × 10000 + 1010 = 20761010.
	/// </summary>
	public const int CmdKey = 20761010;

	public C2076_GC_CONTEST_READY_FIGHT()
	{
	}

	public short status {get; set;}

	public int contestType {get; set;}

	public int isReady {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.contestType = rnp.ReadInt();
		this.isReady = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1010);
		wnp.Write(this.status);
		wnp.Write(this.contestType);
		wnp.Write(this.isReady);
	}

}
#endregion


#region ClassObf
/// <summary>
/// Command 1012 carries only status and contestType. CmdKey is 2076 × 10000 + 1012 = 20761012.
/// </summary>
[CustomLuaClass, ObfuscationAttribute(Exclude = true)]
public class C2076_GC_CONTEST_PUSH_READY_BATTLE : ProtocolBase
{
	public const int CmdKey = 20761012;

	public C2076_GC_CONTEST_PUSH_READY_BATTLE()
	{
	}

	public short status {get; set;}

	public int contestType {get; set;}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		short packageType = rnp.ReadShort();
		short commandType = rnp.ReadShort();
		this.status = rnp.ReadShort();
		// contestType is the last field. Nothing follows it, so Read stops here even if the packet
		// holds more data.
		this.contestType = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2076);
		wnp.Write((short)1012);
		wnp.Write(this.status);
		wnp.Write(this.contestType);
	}

}
#endregion

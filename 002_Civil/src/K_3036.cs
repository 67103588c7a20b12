/*
 * Defines the messages for head 3036. Each class holds one message's fields and moves them into or
 * out of a packet. Write puts the short head 3036, then a short command number, then each field in
 * declaration order. Read skips those two shorts and reads the fields back in the same order, so
 * the two methods must change together, field by field. Classes named with a number write that odd
 * command, such as 1035. Classes with a CmdKey write an even command and set CmdKey to 3036 *
 * 10000 plus that command. Object arrays go out as a short count followed by each element's own
 * Write output.
 */
using Net.Package;
/// <summary>
/// Request carrying one int id. Write sends head 3036 and command 1035, the number in the class
/// name, before the id. The attributes mark the class for the Lua binding and keep Read and Write
/// out of it.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_CG_RECEIVE_CITY_CHEST_1035:ProtocolBase
{
		public int id { get; set; }  //宝箱寄居id


    public C3036_CG_RECEIVE_CITY_CHEST_1035()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        // Skips the head and command shorts that Write puts first. Their values are not checked,
        // so the caller must already have picked this class for the packet and placed the reader
        // at its head.
        rnp.ReadShort();
        rnp.ReadShort();
		id = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        // The short casts choose the short overload. Without them the int overload would be used
        // for these literals, and the header would no longer match the two ReadShort calls.
        wnp.Write((short)3036); // Head
        wnp.Write((short)1035); // Cmd
		wnp.Write(id);
    }
}

/// <summary>
/// Reply to the 1035 request. It carries a short status and the same int id the request sent.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_RECEIVE_CITY_CHEST:ProtocolBase
{
/// <summary>
/// Traced: 3036 * 10000 + 1036 = 30361036, the head and command this class writes. If the command
/// in Write changes, this constant has to change with it or the two disagree.
/// </summary>
public const int CmdKey = 30361036;
		/// <summary>
		/// Every class here that has a CmdKey reads status as a short straight after the header,
		/// before any other field.
		/// </summary>
		public short status { get; set; }  //返回码
		public int id { get; set; }  //宝箱寄居ID


    public C3036_GC_RECEIVE_CITY_CHEST()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        // The reply's head and command (1036) are discarded the same way as in the requests,
        // without being checked.
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
		id = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1036); // Cmd
		wnp.Write(status);
		wnp.Write(id);
    }
}

/// <summary>
/// Request for the explore info of one city. Its body is only the int cityId, under command 1037.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_CG_GET_EXPLORE_INFO_1037:ProtocolBase
{
		public int cityId { get; set; }  //城池ID


    public C3036_CG_GET_EXPLORE_INFO_1037()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		cityId = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1037); // Cmd
		wnp.Write(cityId);
    }
}

/// <summary>
/// Reply to 1037 with four values after the header: short status, then cityId, buyCount and
/// exploreCount as ints.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_GET_EXPLORE_INFO:ProtocolBase
{
public const int CmdKey = 30361038;
		public short status { get; set; }  //返回码
		public int cityId { get; set; }  //城池ID
		public int buyCount { get; set; }  //购买次数
		public int exploreCount { get; set; }  //探索次数


    public C3036_GC_GET_EXPLORE_INFO()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
		cityId = rnp.ReadInt();
		// buyCount and exploreCount are both ints and follow cityId in this order. Swapping them
		// in only one of Read or Write would silently exchange the two values, with no error.
		buyCount = rnp.ReadInt();
		exploreCount = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1038); // Cmd
		wnp.Write(status);
		wnp.Write(cityId);
		wnp.Write(buyCount);
		wnp.Write(exploreCount);
    }
}

/// <summary>
/// Request under command 1039 whose body is one int cityId, the same layout as the 1037 request.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_CG_BUY_EXPLORE_COUNT_1039:ProtocolBase
{
		public int cityId { get; set; }  //城池ID


    public C3036_CG_BUY_EXPLORE_COUNT_1039()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		cityId = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1039); // Cmd
		wnp.Write(cityId);
    }
}

/// <summary>
/// After the header, the layout is identical to the 1038 reply: status, cityId, buyCount,
/// exploreCount. Code that parses either one sees the same four fields.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_BUY_EXPLORE_COUNT:ProtocolBase
{
/// <summary>
/// 3036 * 10000 + 1040. This is the reply to the explore count purchase, Cmd 1039.
/// </summary>
public const int CmdKey = 30361040;
		public short status { get; set; }  //返回码
		public int cityId { get; set; }  //城池ID
		public int buyCount { get; set; }  //购买次数
		public int exploreCount { get; set; }  //探索次数


    public C3036_GC_BUY_EXPLORE_COUNT()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        // The command skipped here is 1040; nothing in Read tells this message apart from the 1038
        // reply.
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
		cityId = rnp.ReadInt();
		buyCount = rnp.ReadInt();
		exploreCount = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1040); // Cmd
		wnp.Write(status);
		wnp.Write(cityId);
		wnp.Write(buyCount);
		wnp.Write(exploreCount);
    }
}

/// <summary>
/// Request under command 1041 carrying a single int strongholdId.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_CG_GIVE_UP_STRONGHOLD_1041:ProtocolBase
{
		public int strongholdId { get; set; }  //据点Id


    public C3036_CG_GIVE_UP_STRONGHOLD_1041()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		strongholdId = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1041); // Cmd
		wnp.Write(strongholdId);
    }
}

/// <summary>
/// Reply to 1041. It gives back the stronghold and its city, and a flag telling which player the
/// change concerns.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_GIVE_UP_STRONGHOLD:ProtocolBase
{
public const int CmdKey = 30361042;
		public short status { get; set; }  //返回码
		public int strongholdId { get; set; }  //据点Id
		public int cityId { get; set; }  //城池Id
		public int isSelf { get; set; }  //是否自己：0-自己，1-别的玩家


    public C3036_GC_GIVE_UP_STRONGHOLD()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
		strongholdId = rnp.ReadInt();
		cityId = rnp.ReadInt();
		// isSelf goes on the wire as an int, through ReadInt and the int Write overload. This
		// differs from the byte flags isWin and isAttack elsewhere in this file.
		isSelf = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1042); // Cmd
		wnp.Write(status);
		wnp.Write(strongholdId);
		wnp.Write(cityId);
		wnp.Write(isSelf);
    }
}

/// <summary>
/// Request under command 1043 with one int buyNum.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_CG_FIGHT_CONSUME_BUY_1043:ProtocolBase
{
		public int buyNum { get; set; }  //购买次数


    public C3036_CG_FIGHT_CONSUME_BUY_1043()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		buyNum = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1043); // Cmd
		wnp.Write(buyNum);
    }
}

/// <summary>
/// Reply with only a status after the header, so its body is a single short.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_FIGHT_CONSUME_BUY:ProtocolBase
{
public const int CmdKey = 30361044;
		public short status { get; set; }  //返回码 


    public C3036_GC_FIGHT_CONSUME_BUY()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1044); // Cmd
		wnp.Write(status);
    }
}

/// <summary>
/// Request under command 1045 naming one card by its int cardId.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_CG_CITY_USE_VITALITY_1045:ProtocolBase
{
		public int cardId { get; set; }  //道具卡ID


    public C3036_CG_CITY_USE_VITALITY_1045()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		cardId = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1045); // Cmd
		wnp.Write(cardId);
    }
}

/// <summary>
/// Reply to 1045. It echoes cardId and adds an int vitality after the status.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_CITY_USE_VITALITY:ProtocolBase
{
public const int CmdKey = 30361046;
		public short status { get; set; }  //返回码
		public int cardId { get; set; }  //道具卡ID
		public int vitality { get; set; }  //精力


    public C3036_GC_CITY_USE_VITALITY()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
		cardId = rnp.ReadInt();
		vitality = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1046); // Cmd
		wnp.Write(status);
		wnp.Write(cardId);
		wnp.Write(vitality);
    }
}

/// <summary>
/// Has no fields, so the packet is only head 3036 and command 1047. Read consumes just those two
/// shorts.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_CG_CITY_BUY_VILATILY_1047:ProtocolBase
{


    public C3036_CG_CITY_BUY_VILATILY_1047()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1047); // Cmd
    }
}

/// <summary>
/// Reply to 1047 with status followed by two int counters, buyCount and leftBuyVitalityCount.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_CITY_BUY_VILATILY:ProtocolBase
{
public const int CmdKey = 30361048;
		public short status { get; set; }  //返回码
		public int buyCount { get; set; }  //购买次数
		public int leftBuyVitalityCount { get; set; }  //剩余购买精力次数


    public C3036_GC_CITY_BUY_VILATILY()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
		buyCount = rnp.ReadInt();
		leftBuyVitalityCount = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1048); // Cmd
		wnp.Write(status);
		wnp.Write(buyCount);
		wnp.Write(leftBuyVitalityCount);
    }
}

/// <summary>
/// Request under command 1049 whose body is one int cityId.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_CG_CITY_GET_GOODS_LIST_1049:ProtocolBase
{
		public int cityId { get; set; }  //城池Id


    public C3036_CG_CITY_GET_GOODS_LIST_1049()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		cityId = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1049); // Cmd
		wnp.Write(cityId);
    }
}

/// <summary>
/// Reply to 1049. It carries status, an int crystal amount, then a counted array of listCityGoods
/// elements.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_CITY_GET_GOODS_LIST:ProtocolBase
{
public const int CmdKey = 30361050;
		public short status { get; set; }  //返回码
		public int myCrystal { get; set; }  //我拥有的水晶
/// <summary>
/// Read always assigns a new array, empty when the count is 0. Write treats null the same as an
/// empty array, so a null list round-trips as an empty one.
/// </summary>
public listCityGoods[] cityGoodsList { get; set; } 


    public C3036_GC_CITY_GET_GOODS_LIST()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
		myCrystal = rnp.ReadInt();
        // 对象数组
        {
            // The count is a short widened to int. A negative count, such as -1, makes the array
            // creation throw OverflowException before any element is read.
            int length = (int)rnp.ReadShort();
			cityGoodsList = new listCityGoods[length];
            for (int i = 0; i < length; i++)
            {
				cityGoodsList[i] = new listCityGoods();
                // Each element reads its own fields from the same reader. The next element starts
                // right where the previous one stopped, because no per-element length is sent.
                cityGoodsList[i].Read(rnp);
            }
        }
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1050); // Cmd
		wnp.Write(status);
		wnp.Write(myCrystal);
        // 对象数组
        {
            // A null array is sent as count 0. The receiving Read then builds an empty array
            // rather than null.
            int length = cityGoodsList == null ? 0 : cityGoodsList.Length;
            // The cast keeps only the low 16 bits. For example, 40000 elements would be sent as
            // -25536, which the Read side cannot size an array from.
            wnp.Write((short)length);
            for (int i = 0; i < length; i++)
            {
                // Every element must be non-null. A null entry throws NullReferenceException here,
                // after the count has already been written.
                cityGoodsList[i].Write(wnp);
            }
        }
    }
}

/// <summary>
/// Request under command 1051 with one int id for the item to buy.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_CG_CITY_BUY_GOODS_1051:ProtocolBase
{
		public int id { get; set; }  //商品继续id


    public C3036_CG_CITY_BUY_GOODS_1051()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		id = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1051); // Cmd
		wnp.Write(id);
    }
}

/// <summary>
/// Reply to 1051. It returns the item id, its remaining count, the player's crystal total and a
/// long timestamp.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_CITY_BUY_GOODS:ProtocolBase
{
public const int CmdKey = 30361052;
		public short status { get; set; }  //返回码
		public int id { get; set; }  //商品继续id
		public int goodsCount { get; set; }  //购买的商品剩余数量
		public int myCrystal { get; set; }  //我现有水晶
		public long cdEndTime { get; set; }  //开始刷新时间


    public C3036_GC_CITY_BUY_GOODS()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
		id = rnp.ReadInt();
		goodsCount = rnp.ReadInt();
		myCrystal = rnp.ReadInt();
		// cdEndTime is the only long in this message and comes last. ReadLong matches the long
		// overload that Write picks for it.
		cdEndTime = rnp.ReadLong();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1052); // Cmd
		wnp.Write(status);
		wnp.Write(id);
		wnp.Write(goodsCount);
		wnp.Write(myCrystal);
		wnp.Write(cdEndTime);
    }
}

/// <summary>
/// Empty request: the packet is just head 3036 and command 1053.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_CG_CITY_GET_WAR_LOGS_1053:ProtocolBase
{


    public C3036_CG_CITY_GET_WAR_LOGS_1053()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1053); // Cmd
    }
}

/// <summary>
/// Reply to 1053 that holds two counted arrays back to back after the status.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_CITY_GET_WAR_LOGS:ProtocolBase
{
public const int CmdKey = 30361054;
		public short status { get; set; }  //返回码
public listCityWarLog[] cityWarLogList { get; set; } 
public RewardList[] rewardList { get; set; } 


    public C3036_GC_CITY_GET_WAR_LOGS()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
        // 对象数组
        {
            // The war-log count and all its elements come first. The reward count is read only
            // after every log element has consumed its bytes.
            int length = (int)rnp.ReadShort();
			cityWarLogList = new listCityWarLog[length];
            for (int i = 0; i < length; i++)
            {
				cityWarLogList[i] = new listCityWarLog();
                cityWarLogList[i].Read(rnp);
            }
        }
        // 对象数组
        {
            // The second count is read fresh; an empty log list still leaves this count to be
            // read.
            int length = (int)rnp.ReadShort();
			rewardList = new RewardList[length];
            for (int i = 0; i < length; i++)
            {
				rewardList[i] = new RewardList();
                rewardList[i].Read(rnp);
            }
        }
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1054); // Cmd
		wnp.Write(status);
        // 对象数组
        {
            // Each array gets its own count, so a null log list still writes a 0 before the reward
            // array.
            int length = cityWarLogList == null ? 0 : cityWarLogList.Length;
            wnp.Write((short)length);
            for (int i = 0; i < length; i++)
            {
                cityWarLogList[i].Write(wnp);
            }
        }
        // 对象数组
        {
            // Same null-as-empty rule as the first array. Each reward element must be non-null.
            int length = rewardList == null ? 0 : rewardList.Length;
            wnp.Write((short)length);
            for (int i = 0; i < length; i++)
            {
                rewardList[i].Write(wnp);
            }
        }
    }
}

/// <summary>
/// Empty request: only head 3036 and command 1055.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_CG_CITY_GET_HOLD_REWARDS_1055:ProtocolBase
{


    public C3036_CG_CITY_GET_HOLD_REWARDS_1055()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1055); // Cmd
    }
}

/// <summary>
/// Reply to 1055 with nothing but a status after the header.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_CITY_GET_HOLD_REWARDS:ProtocolBase
{
public const int CmdKey = 30361056;
		public short status { get; set; }  //返回码


    public C3036_GC_CITY_GET_HOLD_REWARDS()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1056); // Cmd
		wnp.Write(status);
    }
}

/// <summary>
/// Message under command 1058 with status, city, icon, a one-byte result flag, and the stronghold's
/// id and type.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_PUSH_CITY_ATTACK:ProtocolBase
{
public const int CmdKey = 30361058;
		public short status { get; set; }  //返回码
		public int cityId { get; set; }  //城池Id
		public int iconId { get; set; }  //头像
		public byte isWin { get; set; }  //占领结果：0-失败，1-成功
		public int strongholdId { get; set; }  //据点ID
		public int strongholdType { get; set; }  //据点类型


    public C3036_GC_PUSH_CITY_ATTACK()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
		cityId = rnp.ReadInt();
		iconId = rnp.ReadInt();
		// isWin is one byte read with ReadByte, matching the byte overload Write picks for it.
		// Changing its type to int would shift strongholdId and strongholdType by three bytes.
		isWin = rnp.ReadByte();
		strongholdId = rnp.ReadInt();
		strongholdType = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1058); // Cmd
		wnp.Write(status);
		wnp.Write(cityId);
		wnp.Write(iconId);
		wnp.Write(isWin);
		wnp.Write(strongholdId);
		wnp.Write(strongholdType);
    }
}

/// <summary>
/// The largest message here, under command 1060. It carries a city's owner, faction and stronghold
/// details as a flat run of fields mixing ints, longs, two strings and a byte.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_CITY_PUSH_STRONGHOLD_INFO:ProtocolBase
{
public const int CmdKey = 30361060;
		public short status { get; set; }  //返回码
		public int cityId { get; set; }  //城池Id
		public int isSelf { get; set; }  //是否自己
		public int strongholdCount { get; set; }  //城池据点数量
		public long castellanId { get; set; }  //城主Id
		public long castellanGangId { get; set; }  //城主阵营
		public int gangIcon { get; set; }  //阵营图标
		public string gangName { get; set; }  //阵营名字
		public int flagColor { get; set; }  //阵营颜色
		public int strongholdId { get; set; }  //据点Id
		public long playerGangId { get; set; }  //占领者阵营Id
		public long playerId { get; set; }  //据点管理者Id
		public int playerIconId { get; set; }  //据点管理者头像
		public string name { get; set; }  //据点管理者昵称
		public byte isAttack { get; set; }  //当天是不是已经被攻击过了，0-是，1-不是
		public long protectEndTime { get; set; }  //保护时间截止


    public C3036_GC_CITY_PUSH_STRONGHOLD_INFO()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
		cityId = rnp.ReadInt();
		isSelf = rnp.ReadInt();
		strongholdCount = rnp.ReadInt();
		// castellanId and castellanGangId are longs. ReadLong here must pair with the long Write
		// overload, or everything after them shifts.
		castellanId = rnp.ReadLong();
		castellanGangId = rnp.ReadLong();
		gangIcon = rnp.ReadInt();
		// gangName sits between two ints. ReadString must consume exactly what Write(string)
		// produced, or every later field down to protectEndTime is misread.
		gangName = rnp.ReadString();
		flagColor = rnp.ReadInt();
		strongholdId = rnp.ReadInt();
		playerGangId = rnp.ReadLong();
		playerId = rnp.ReadLong();
		playerIconId = rnp.ReadInt();
		// The second string in this message, read in the same position Write puts it, between
		// playerIconId and isAttack.
		name = rnp.ReadString();
		// isAttack is a single byte, like isWin in the 1058 message.
		isAttack = rnp.ReadByte();
		protectEndTime = rnp.ReadLong();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1060); // Cmd
		wnp.Write(status);
		wnp.Write(cityId);
		wnp.Write(isSelf);
		wnp.Write(strongholdCount);
		wnp.Write(castellanId);
		wnp.Write(castellanGangId);
		wnp.Write(gangIcon);
		wnp.Write(gangName);
		wnp.Write(flagColor);
		wnp.Write(strongholdId);
		wnp.Write(playerGangId);
		wnp.Write(playerId);
		wnp.Write(playerIconId);
		wnp.Write(name);
		wnp.Write(isAttack);
		wnp.Write(protectEndTime);
    }
}

/// <summary>
/// Request under command 1061 carrying one int cityId.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_CG_CITY_SEND_HORN_1061:ProtocolBase
{
		public int cityId { get; set; }  //城池Id


    public C3036_CG_CITY_SEND_HORN_1061()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		cityId = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1061); // Cmd
		wnp.Write(cityId);
    }
}

/// <summary>
/// Reply to 1061 with a status and one long time value.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_CITY_SEND_HORN:ProtocolBase
{
public const int CmdKey = 30361062;
		public short status { get; set; }  //返回码
		public long sendHornCdEndTime { get; set; }  //发号角cd


    public C3036_GC_CITY_SEND_HORN()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
		sendHornCdEndTime = rnp.ReadLong();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1062); // Cmd
		wnp.Write(status);
		wnp.Write(sendHornCdEndTime);
    }
}

/// <summary>
/// Message under command 1064. A counted array of listCityId sits between the status and two
/// trailing ints.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_PUSH_CITY_ICON:ProtocolBase
{
public const int CmdKey = 30361064;
		public short status { get; set; }  //返回码
public listCityId[] cityIdList { get; set; } 
		public int gangIconId { get; set; }  //阵营图标Id
		public int flagColor { get; set; }  //阵营颜色


    public C3036_GC_PUSH_CITY_ICON()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
        // 对象数组
        {
            int length = (int)rnp.ReadShort();
			cityIdList = new listCityId[length];
            for (int i = 0; i < length; i++)
            {
				cityIdList[i] = new listCityId();
                cityIdList[i].Read(rnp);
            }
        }
		// gangIconId and flagColor follow the city id array. They can only be read once every
		// array element has consumed its bytes, so this order must not change in either method.
		gangIconId = rnp.ReadInt();
		flagColor = rnp.ReadInt();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1064); // Cmd
		wnp.Write(status);
        // 对象数组
        {
            // Null is written as count 0 here too, and the two ints still follow.
            int length = cityIdList == null ? 0 : cityIdList.Length;
            wnp.Write((short)length);
            for (int i = 0; i < length; i++)
            {
                cityIdList[i].Write(wnp);
            }
        }
		wnp.Write(gangIconId);
		wnp.Write(flagColor);
    }
}

/// <summary>
/// Empty request: only head 3036 and command 1065.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_CG_CITY_LEAVE_1065:ProtocolBase
{


    public C3036_CG_CITY_LEAVE_1065()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1065); // Cmd
    }
}

/// <summary>
/// Message under command 1068 describing one player: ids as longs, two strings, three ints and a
/// one-byte flag.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_PUSH_CITY_ADD_PLAYER:ProtocolBase
{
public const int CmdKey = 30361068;
		public short status { get; set; }  //返回码
		public long playerId { get; set; }  //玩家Id
		public long gangId { get; set; }  //阵营Id
		public string gangName { get; set; }  //阵营名
		public int gangIcon { get; set; }  //阵营图标
		public int gangColor { get; set; }  //阵营颜色
		public string name { get; set; }  //玩家昵称
		public int iconId { get; set; }  //头像
		public int level { get; set; }  //等级
		public byte isBattle { get; set; }  //战斗中：0-否，1-是


    public C3036_GC_PUSH_CITY_ADD_PLAYER()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
		playerId = rnp.ReadLong();
		gangId = rnp.ReadLong();
		// gangName is the first of two strings. The ints gangIcon and gangColor come between it
		// and name, so both strings must be read in exactly these slots.
		gangName = rnp.ReadString();
		gangIcon = rnp.ReadInt();
		gangColor = rnp.ReadInt();
		name = rnp.ReadString();
		iconId = rnp.ReadInt();
		level = rnp.ReadInt();
		// isBattle is the final field and one byte wide.
		isBattle = rnp.ReadByte();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1068); // Cmd
		wnp.Write(status);
		wnp.Write(playerId);
		wnp.Write(gangId);
		wnp.Write(gangName);
		wnp.Write(gangIcon);
		wnp.Write(gangColor);
		wnp.Write(name);
		wnp.Write(iconId);
		wnp.Write(level);
		wnp.Write(isBattle);
    }
}

/// <summary>
/// Message under command 1070 with status and one long playerId.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_PUSH_CITY_REMOVE_PLAYER:ProtocolBase
{
public const int CmdKey = 30361070;
		public short status { get; set; }  //返回码
		public long playerId { get; set; }  //玩家Id


    public C3036_GC_PUSH_CITY_REMOVE_PLAYER()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
		playerId = rnp.ReadLong();
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1070); // Cmd
		wnp.Write(status);
		wnp.Write(playerId);
    }
}

/// <summary>
/// Message under command 1072 with an int logId, a long logTime, then two counted arrays: text
/// parameters followed by rewards.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class C3036_GC_PUSH_CITY_ADD_WAR_LOG:ProtocolBase
{
public const int CmdKey = 30361072;
		public short status { get; set; }  //返回码
		public int logId { get; set; }  //日志Id
		public long logTime { get; set; }  //日志时间
public mapTextParams[] textParamsMap { get; set; } 
public RewardList[] rewardList { get; set; } 


    public C3036_GC_PUSH_CITY_ADD_WAR_LOG()
	{
	}

    // 反序列化
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
		status = rnp.ReadShort();
		logId = rnp.ReadInt();
		// logTime is a long and must be read before the first array count, which is a short.
		logTime = rnp.ReadLong();
        // 对象数组
        {
            // The count for textParamsMap is read first. All its elements are consumed before the
            // reward count.
            int length = (int)rnp.ReadShort();
			textParamsMap = new mapTextParams[length];
            for (int i = 0; i < length; i++)
            {
				textParamsMap[i] = new mapTextParams();
                textParamsMap[i].Read(rnp);
            }
        }
        // 对象数组
        {
            // The reward array is last in the packet, so any bytes a RewardList element leaves
            // unread are not consumed by this message.
            int length = (int)rnp.ReadShort();
			rewardList = new RewardList[length];
            for (int i = 0; i < length; i++)
            {
				rewardList[i] = new RewardList();
                rewardList[i].Read(rnp);
            }
        }
    }

    // 序列化
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp) 
    {
        wnp.Write((short)3036); // Head
        wnp.Write((short)1072); // Cmd
		wnp.Write(status);
		wnp.Write(logId);
		wnp.Write(logTime);
        // 对象数组
        {
            // A null textParamsMap still writes count 0, so the reward count lands where Read
            // expects it.
            int length = textParamsMap == null ? 0 : textParamsMap.Length;
            wnp.Write((short)length);
            for (int i = 0; i < length; i++)
            {
                textParamsMap[i].Write(wnp);
            }
        }
        // 对象数组
        {
            // Each reward element must be non-null, and the short count wraps above 32767 just as
            // in the other arrays.
            int length = rewardList == null ? 0 : rewardList.Length;
            wnp.Write((short)length);
            for (int i = 0; i < length; i++)
            {
                rewardList[i].Write(wnp);
            }
        }
    }
}

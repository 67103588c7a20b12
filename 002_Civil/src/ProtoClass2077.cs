/*
 * Defines the cmd 2077 messages for PVP open state and a contest mode: score and room info,
 * matching, lineup selection and update, the player's own side, score pushes, a match timeout and
 * a score shop. Requests use odd sub codes from 1001 to 1021, and replies and pushes use even
 * codes from 1002 to 1022. Every Write emits the short 2077 and the sub short, then its fields in
 * declaration order. Every Read skips those two shorts and reads the same order back, so each
 * class's two methods must change together. A list is sent as a short count followed by each
 * element's own Write, and is read back into a freshly allocated array filled element by element.
 * The lineup reply (1008) and the lineup update request (1009) share listFairPlayInt, and the 1004
 * reply and 1014 push carry the same three score ints in the same order.
 */
using System.Reflection;
using Net.Package;

//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 获取PVP开放状态
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2077_CG_GET_PVP_OPEN_INFO_1001 : ProtocolBase
{

    /// <summary>
    /// Has no fields, so the request is only the 2077/1001 header.
    /// </summary>
    public C2077_CG_GET_PVP_OPEN_INFO_1001() { }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        // Both header shorts are consumed and discarded, not checked against 2077/1001.
        rnp.ReadShort();
        rnp.ReadShort();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1001);
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 获取PVP开放状态返回
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2077_GC_GET_PVP_OPEN_INFO : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20771002;

    /// <summary>
    /// CmdKey 20771002 is 2077 * 10000 + 1002, the pair Write emits as its header.
    /// </summary>
    public C2077_GC_GET_PVP_OPEN_INFO() { }

    // 状态
    public short status { get; set; }
    // survive
    public listPvp[] pvpList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            status = rnp.ReadShort();
        }
        {
            // The count is a short. A zero count gives an empty array, and a negative count throws
            // OverflowException at allocation.
            int length = rnp.ReadShort();
            pvpList = new listPvp[length];
            for (int i = 0; i < length; ++i)
            {
                pvpList[i] = new listPvp();
                pvpList[i].Read(rnp);
            }
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1002);
        {
            wnp.Write(status);
        }
        {
            // A null pvpList is written as count 0. The int length is narrowed to short, so at
            // most 32767 entries are kept exactly, and every element must be non-null or its Write
            // throws.
            int length = (pvpList == null ? 0 : pvpList.Length);
            wnp.Write((short)length);
            for (int i = 0; i < length; ++i)
            {
                pvpList[i].Write(wnp);
            }
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 获取比武开场信息
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2077_CG_GET_FAIR_PLAY_INFO_1003 : ProtocolBase
{

    /// <summary>
    /// A request with only the 2077/1003 header. Its reply is the class with sub 1004.
    /// </summary>
    public C2077_CG_GET_FAIR_PLAY_INFO_1003() { }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        // The two header shorts are skipped without validation.
        rnp.ReadShort();
        rnp.ReadShort();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1003);
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 获取比武开场信息返回
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2077_GC_GET_FAIR_PLAY_INFO : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20771004;

    /// <summary>
    /// CmdKey 20771004 is 2077 * 10000 + 1004. After status come three ints in the order leftScore,
    /// score, maxScore, and the 1014 push repeats those three in the same order after its own
    /// isMatch int.
    /// </summary>
    public C2077_GC_GET_FAIR_PLAY_INFO() { }

    // 状态
    public short status { get; set; }
    // 比武开场时长
    public int leftScore { get; set; }
    // 比武积分
    public int score { get; set; }
    // 最大比武积分
    public int maxScore { get; set; }
    // 比武房间信息
    public listFairPlayRoom[] fairPlayRoomList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            status = rnp.ReadShort();
        }
        {
            leftScore = rnp.ReadInt();
        }
        {
            score = rnp.ReadInt();
        }
        {
            maxScore = rnp.ReadInt();
        }
        {
            // The room list starts only after all three ints have been read. Each element reads
            // from the current stream position, so an extra or missing int before the list would
            // corrupt every room.
            int length = rnp.ReadShort();
            fairPlayRoomList = new listFairPlayRoom[length];
            for (int i = 0; i < length; ++i)
            {
                fairPlayRoomList[i] = new listFairPlayRoom();
                fairPlayRoomList[i].Read(rnp);
            }
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1004);
        {
            wnp.Write(status);
        }
        {
            wnp.Write(leftScore);
        }
        {
            wnp.Write(score);
        }
        {
            wnp.Write(maxScore);
        }
        {
            // A null fairPlayRoomList is written as count 0, so the receiver gets an empty array.
            int length = (fairPlayRoomList == null ? 0 : fairPlayRoomList.Length);
            wnp.Write((short)length);
            for (int i = 0; i < length; ++i)
            {
                fairPlayRoomList[i].Write(wnp);
            }
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 通知服务器匹配人数
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2077_CG_FAIR_PLAY_MATCH_INFO_1005 : ProtocolBase
{

    /// <summary>
    /// Sends the int type after the 2077/1005 header. The 1006 reply returns type again, together
    /// with a player count.
    /// </summary>
    public C2077_CG_FAIR_PLAY_MATCH_INFO_1005() { }

    // 匹配类型
    public int type { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            type = rnp.ReadInt();
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1005);
        {
            wnp.Write(type);
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 玩家匹配人数
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2077_GC_FAIR_PLAY_MATCH_INFO : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20771006;

    /// <summary>
    /// CmdKey 20771006 is 2077 * 10000 + 1006. The body is a short status followed by two ints,
    /// type and then joinPlayerCount.
    /// </summary>
    public C2077_GC_FAIR_PLAY_MATCH_INFO() { }

    // 状态
    public short status { get; set; }
    // 匹配类型
    public int type { get; set; }
    // 匹配玩家人数
    public int joinPlayerCount { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            status = rnp.ReadShort();
        }
        {
            // type is read before joinPlayerCount. Both are ints, so swapping the order on only
            // one side would silently exchange the values.
            type = rnp.ReadInt();
        }
        {
            joinPlayerCount = rnp.ReadInt();
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1006);
        {
            wnp.Write(status);
        }
        {
            wnp.Write(type);
        }
        {
            wnp.Write(joinPlayerCount);
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 获取比武开启上阵武将信息
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2077_CG_GET_FAIR_PLAY_EMBATTLE_INFO_1007 : ProtocolBase
{

    /// <summary>
    /// Sends only type under 2077/1007. The 1008 reply returns type together with the lineup
    /// details.
    /// </summary>
    public C2077_CG_GET_FAIR_PLAY_EMBATTLE_INFO_1007() { }

    // 类型 1自选 2随机
    public int type { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            type = rnp.ReadInt();
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1007);
        {
            wnp.Write(type);
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 获取比武开场上阵武将信息返回
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2077_GC_GET_FAIR_PLAY_EMBATTLE_INFO : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20771008;

    /// <summary>
    /// CmdKey 20771008 is 2077 * 10000 + 1008.
    /// </summary>
    public C2077_GC_GET_FAIR_PLAY_EMBATTLE_INFO() { }

    // 状态
    public short status { get; set; }
    // 类型 1自选 2随机
    public int type { get; set; }
    // 武将id
    public int fairPlayStrageosId { get; set; }
    // 合成剑
    public int sword { get; set; }
    // 已选的列表
    public listFairPlayInt[] fairPlayIntList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            status = rnp.ReadShort();
        }
        {
            type = rnp.ReadInt();
        }
        {
            // The field order is status, type, fairPlayStrageosId, sword, then the list. The 1009
            // update request drops status and sword but keeps type, fairPlayStrageosId and the
            // list in that relative order.
            fairPlayStrageosId = rnp.ReadInt();
        }
        {
            sword = rnp.ReadInt();
        }
        {
            // Uses the same listFairPlayInt element type as the 1009 request, so changing that
            // element's layout changes both messages. A zero count gives an empty array.
            int length = rnp.ReadShort();
            fairPlayIntList = new listFairPlayInt[length];
            for (int i = 0; i < length; ++i)
            {
                fairPlayIntList[i] = new listFairPlayInt();
                fairPlayIntList[i].Read(rnp);
            }
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1008);
        {
            wnp.Write(status);
        }
        {
            wnp.Write(type);
        }
        {
            wnp.Write(fairPlayStrageosId);
        }
        {
            wnp.Write(sword);
        }
        {
            // A null fairPlayIntList is sent as count 0. For example, a list of four entries
            // writes count 4 and then each entry's own bytes in index order.
            int length = (fairPlayIntList == null ? 0 : fairPlayIntList.Length);
            wnp.Write((short)length);
            for (int i = 0; i < length; ++i)
            {
                fairPlayIntList[i].Write(wnp);
            }
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 盘后上阵任务
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009 : ProtocolBase
{

    /// <summary>
    /// Sends type, fairPlayStrageosId and a short-counted listFairPlayInt list under 2077/1009.
    /// Unlike the 1008 reply, it has no status and no sword.
    /// </summary>
    public C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009() { }

    // 类型 1自选 2随机
    public int type { get; set; }
    // 武将id
    public int fairPlayStrageosId { get; set; }
    // 上阵cardId列表
    public listFairPlayInt[] fairPlayIntList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            type = rnp.ReadInt();
        }
        {
            fairPlayStrageosId = rnp.ReadInt();
        }
        {
            // A zero count yields an empty array. A negative count throws OverflowException before
            // any element is read.
            int length = rnp.ReadShort();
            fairPlayIntList = new listFairPlayInt[length];
            for (int i = 0; i < length; ++i)
            {
                fairPlayIntList[i] = new listFairPlayInt();
                fairPlayIntList[i].Read(rnp);
            }
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1009);
        {
            wnp.Write(type);
        }
        {
            wnp.Write(fairPlayStrageosId);
        }
        {
            // A null list is sent as count 0. Each element must be non-null, and the length must
            // fit in a short.
            int length = (fairPlayIntList == null ? 0 : fairPlayIntList.Length);
            wnp.Write((short)length);
            for (int i = 0; i < length; ++i)
            {
                fairPlayIntList[i].Write(wnp);
            }
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 获取玩家本方信息
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2077_CG_GET_FAIR_PLAY_PLAYER_INFO_1011 : ProtocolBase
{

    /// <summary>
    /// A request with only the 2077/1011 header. Its reply is the class with sub 1012.
    /// </summary>
    public C2077_CG_GET_FAIR_PLAY_PLAYER_INFO_1011() { }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1011);
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 获取玩家本方信息返回
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2077_GC_GET_FAIR_PLAY_PLAYER_INFO : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20771012;

    /// <summary>
    /// CmdKey 20771012 is 2077 * 10000 + 1012.
    /// </summary>
    public C2077_GC_GET_FAIR_PLAY_PLAYER_INFO() { }

    // 状态
    public short status { get; set; }
    // 本方玩家信息
    public listFairPlayPlayer[] fairPlayPlayerList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            status = rnp.ReadShort();
        }
        {
            // Each listFairPlayPlayer is created and then reads itself in stream order after
            // status. A zero count gives an empty array.
            int length = rnp.ReadShort();
            fairPlayPlayerList = new listFairPlayPlayer[length];
            for (int i = 0; i < length; ++i)
            {
                fairPlayPlayerList[i] = new listFairPlayPlayer();
                fairPlayPlayerList[i].Read(rnp);
            }
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1012);
        {
            wnp.Write(status);
        }
        {
            // A null fairPlayPlayerList is written as count 0.
            int length = (fairPlayPlayerList == null ? 0 : fairPlayPlayerList.Length);
            wnp.Write((short)length);
            for (int i = 0; i < length; ++i)
            {
                fairPlayPlayerList[i].Write(wnp);
            }
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 通知最新积分
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2077_GC_PUSH_FAIR_PLAY_SCORE : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20771014;

    /// <summary>
    /// CmdKey 20771014 is 2077 * 10000 + 1014. The body is status, then the int isMatch, then the
    /// same three score ints that the 1004 reply carries.
    /// </summary>
    public C2077_GC_PUSH_FAIR_PLAY_SCORE() { }

    // 状态
    public short status { get; set; }
    // 是否匹配成功
    public int isMatch { get; set; }
    // 比武开场时长
    public int leftScore { get; set; }
    // 比武积分
    public int score { get; set; }
    // 最大比武积分
    public int maxScore { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            status = rnp.ReadShort();
        }
        {
            // isMatch travels as a full int rather than a byte or flag, so Read returns whatever
            // int the sender wrote, not just 0 or 1.
            isMatch = rnp.ReadInt();
        }
        {
            leftScore = rnp.ReadInt();
        }
        {
            score = rnp.ReadInt();
        }
        {
            maxScore = rnp.ReadInt();
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1014);
        {
            wnp.Write(status);
        }
        {
            wnp.Write(isMatch);
        }
        {
            wnp.Write(leftScore);
        }
        {
            wnp.Write(score);
        }
        {
            wnp.Write(maxScore);
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 玩家发战斗
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015 : ProtocolBase
{

    /// <summary>
    /// Sends type and fairPlayStrageosId under 2077/1015. The 1009 request starts with the same two
    /// ints in the same order but adds a list after them.
    /// </summary>
    public C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015() { }

    // 类型 1自选 2随机
    public int type { get; set; }
    // 武将id
    public int fairPlayStrageosId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            type = rnp.ReadInt();
        }
        {
            fairPlayStrageosId = rnp.ReadInt();
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1015);
        {
            wnp.Write(type);
        }
        {
            wnp.Write(fairPlayStrageosId);
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 匹配超时
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2077_GC_FAIR_PLAY_MATCH_OUT_TIME : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20771018;

    /// <summary>
    /// CmdKey 20771018 is 2077 * 10000 + 1018. The body is only the short status.
    /// </summary>
    public C2077_GC_FAIR_PLAY_MATCH_OUT_TIME() { }

    // 状态
    public short status { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            status = rnp.ReadShort();
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1018);
        {
            wnp.Write(status);
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 获取盘后商店
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2077_CG_GET_FAIR_PLAY_GOODS_1019 : ProtocolBase
{

    /// <summary>
    /// A request with only the 2077/1019 header. Its reply is the class with sub 1020.
    /// </summary>
    public C2077_CG_GET_FAIR_PLAY_GOODS_1019() { }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1019);
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 获取盘后商店返回
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2077_GC_GET_FAIR_PLAY_GOODS : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20771020;

    /// <summary>
    /// CmdKey 20771020 is 2077 * 10000 + 1020.
    /// </summary>
    public C2077_GC_GET_FAIR_PLAY_GOODS() { }

    // 状态
    public short status { get; set; }
    // 可用积分
    public int leftScore { get; set; }
    // 商品列表
    public listFairPlayGood[] fairPlayGoodList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            status = rnp.ReadShort();
        }
        {
            leftScore = rnp.ReadInt();
        }
        {
            // The goods entries follow leftScore. A zero count yields an empty array, and a
            // negative count throws at allocation.
            int length = rnp.ReadShort();
            fairPlayGoodList = new listFairPlayGood[length];
            for (int i = 0; i < length; ++i)
            {
                fairPlayGoodList[i] = new listFairPlayGood();
                fairPlayGoodList[i].Read(rnp);
            }
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1020);
        {
            wnp.Write(status);
        }
        {
            wnp.Write(leftScore);
        }
        {
            // A null fairPlayGoodList is written as count 0. For example, five goods write count 5
            // and then each good's own bytes.
            int length = (fairPlayGoodList == null ? 0 : fairPlayGoodList.Length);
            wnp.Write((short)length);
            for (int i = 0; i < length; ++i)
            {
                fairPlayGoodList[i].Write(wnp);
            }
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 购买盘后商店商品
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2077_CG_FAIR_PLAY_BUY_GOODS_1021 : ProtocolBase
{

    /// <summary>
    /// Sends one int goodsId under 2077/1021. The 1022 reply echoes goodsId after status and
    /// leftScore.
    /// </summary>
    public C2077_CG_FAIR_PLAY_BUY_GOODS_1021() { }

    // 商品id
    public int goodsId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            goodsId = rnp.ReadInt();
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1021);
        {
            wnp.Write(goodsId);
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 购买盘后商店返回
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2077_GC_FAIR_PLAY_BUY_GOODS : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20771022;

    /// <summary>
    /// CmdKey 20771022 is 2077 * 10000 + 1022.
    /// </summary>
    public C2077_GC_FAIR_PLAY_BUY_GOODS() { }

    // 状态
    public short status { get; set; }
    // 可用积分
    public int leftScore { get; set; }
    // 商品id
    public int goodsId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            status = rnp.ReadShort();
        }
        {
            leftScore = rnp.ReadInt();
        }
        {
            // goodsId comes last, after leftScore, and Write emits the three fields in that same
            // order.
            goodsId = rnp.ReadInt();
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2077);
        wnp.Write((short)1022);
        {
            wnp.Write(status);
        }
        {
            wnp.Write(leftScore);
        }
        {
            wnp.Write(goodsId);
        }
    }
}

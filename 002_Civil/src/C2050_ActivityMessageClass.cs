/*
 * Serializes and deserializes a family of activity-related packets, each a ProtocolBase subclass
 * with paired Read and Write overrides. Every Write starts with the Int16 value 2050 and a second,
 * per-class short, then writes the properties in a fixed order. Read consumes those two header
 * shorts without looking at their values and then assigns the fields in exactly the order Write
 * produced them, so the two methods must change together, field by field. Classes holding a CmdKey
 * constant all begin their body with a status short. Classes named with a trailing number carry at
 * most two Int32 fields, and two of them have no body at all. Array properties travel as an Int16
 * count followed by elements that serialize themselves with their own Read and Write.
 */
using System;
using Net.Package;
using UnityEngine;
using XLua;
/// <summary>
/// Fixed-shape body with no array: status, an Int32 activityId, two Int64 values, and two Int32
/// amounts named ration and diamond.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_GET_RECHARGE_BACK_INFO : ProtocolBase
{
    /// <summary>
    /// Equals 2050 × 10000 + 1030, the two header shorts that Write emits. Every CmdKey in this
    /// file follows that pattern with its class's own second short.
    /// </summary>
    public const int CmdKey = 20501030;
    public short status { get; set; }
    public System.Int32 activityId { get; set; }
    public Int64 startDate { get; set; }
    public Int64 endDate { get; set; }
    public System.Int32 ration { get; set; }
    public System.Int32 diamond { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        // These two shorts are the header. Reading them only advances the packet so that status
        // lines up with the first body value, and a caller must already have matched the packet to
        // this class.
        rnp.ReadShort();
        rnp.ReadShort();
        // Status is the first body value in every class that has one. Moving it would shift every
        // later field.
        status = rnp.ReadShort();
        activityId = rnp.ReadInt();
        // Int64 and long name the same type, so startDate and endDate here share one layout with
        // the long-typed dates in other classes.
        startDate = rnp.ReadLong();
        endDate = rnp.ReadLong();
        ration = rnp.ReadInt();
        diamond = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        // Mirrors Read: the header comes first, then the same fields with the same types in the
        // same order. A value written and then read back this way yields equal properties.
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1030);
        wnp.Write(status);
        wnp.Write(activityId);
        wnp.Write(startDate);
        wnp.Write(endDate);
        wnp.Write(ration);
        wnp.Write(diamond);
    }
}

/// <summary>
/// Request-style body with a single Int32. The second header short, 1031, also appears in the class
/// name, and there is no CmdKey.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_CG_GET_RECHARGE_BACK_REWARD_1031 : ProtocolBase
{
    /// <summary>
    /// Properties start at their default of 0, so Write sends activityId 0 unless it is set first.
    /// </summary>
    public C2050_CG_GET_RECHARGE_BACK_REWARD_1031()
    {
    }

    public System.Int32 activityId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        activityId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1031);
        wnp.Write(activityId);
    }
}

/// <summary>
/// Reads exactly one Int16 and one Int32 after the header. Any extra bytes in the packet are left
/// unread.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_GET_RECHARGE_BACK_REWARD : ProtocolBase
{
    public const int CmdKey = 20501032;
    public short status { get; set; }
    public System.Int32 activityId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        activityId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1032);
        wnp.Write(status);
        wnp.Write(activityId);
    }
}

/// <summary>
/// First variable-length body here. The fixed fields come first, then an Int16 element count, then
/// each listDraw in turn.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_LUCKY_DRAW_LIST : ProtocolBase
{
    public const int CmdKey = 20501034;
    public short status { get; set; }
    public System.Int32 activityId { get; set; }
    public long startDate { get; set; }
    public long endDate { get; set; }
    public listDraw[] drawList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        activityId = rnp.ReadInt();
        startDate = rnp.ReadLong();
        endDate = rnp.ReadLong();

        // The count is read as a short and widened to int. A count of 0 gives a zero-length array,
        // so drawList is never null after Read.
        int drawListCount = rnp.ReadShort();
        drawList = new listDraw[drawListCount];
        for (int i = 0; i < drawListCount; ++i)
        {
            // Each element is created and then reads its own fields from the same packet. The
            // elements therefore have to be consumed strictly in order, and afterwards the packet
            // sits just past the last one.
            drawList[i] = new listDraw();
            drawList[i].Read(rnp);
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1034);
        wnp.Write(status);
        wnp.Write(activityId);
        wnp.Write(startDate);
        wnp.Write(endDate);

        // A null drawList is sent as count 0, so the reader still gets an empty array. For
        // example, 3 elements write the short 3 followed by each element's own fields.
        int drawListCount = drawList == null ? 0 : drawList.Length;
        wnp.Write((System.Int16)drawListCount);
        for (int i = 0; i < drawListCount; ++i)
        {
            // Each element's Write is called directly, so every slot of the array has to hold an
            // object.
            drawList[i].Write(wnp);
        }
    }
}

/// <summary>
/// Same single-Int32 layout as the 1031 class. Only the second header short, 1035, differs.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_CG_LUCKY_DRAW_1035 : ProtocolBase
{
    public C2050_CG_LUCKY_DRAW_1035()
    {
    }

    public System.Int32 activityId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        activityId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1035);
        wnp.Write(activityId);
    }
}

/// <summary>
/// Adds an Int32 id after activityId, and both are read in declaration order.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_LUCKY_DRAW : ProtocolBase
{
    public const int CmdKey = 20501036;
    public short status { get; set; }
    public System.Int32 activityId { get; set; }
    public System.Int32 id { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        activityId = rnp.ReadInt();
        id = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1036);
        wnp.Write(status);
        wnp.Write(activityId);
        wnp.Write(id);
    }
}

/// <summary>
/// The single Int32 here is fundId rather than activityId, though the layout matches the other
/// one-field requests.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_CG_BUY_GROWTH_FUND_1037 : ProtocolBase
{
    public C2050_CG_BUY_GROWTH_FUND_1037()
    {
    }

    public System.Int32 fundId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        fundId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1037);
        wnp.Write(fundId);
    }
}

/// <summary>
/// On the wire buyCount precedes fundId. Swapping them in only one of the two methods would
/// silently exchange their values.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_BUY_GROWTH_FUND : ProtocolBase
{
    public const int CmdKey = 20501038;
    public short status { get; set; }
    public System.Int32 buyCount { get; set; }
    public System.Int32 fundId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        buyCount = rnp.ReadInt();
        fundId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1038);
        wnp.Write(status);
        wnp.Write(buyCount);
        wnp.Write(fundId);
    }
}

/// <summary>
/// Sends rewardId as its only body value.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_CG_GROWTH_FUND_RECEIVE_REWARD_1039 : ProtocolBase
{
    public C2050_CG_GROWTH_FUND_RECEIVE_REWARD_1039()
    {
    }

    public System.Int32 rewardId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        rewardId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1039);
        wnp.Write(rewardId);
    }
}

/// <summary>
/// rewardId is placed before activityId, the reverse of the status-then-activityId order used by
/// several other classes here.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_GROWTH_FUND_RECEIVE_REWARD : ProtocolBase
{
    public const int CmdKey = 20501040;
    public short status { get; set; }
    public System.Int32 rewardId { get; set; }
    public System.Int32 activityId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        rewardId = rnp.ReadInt();
        activityId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1040);
        wnp.Write(status);
        wnp.Write(rewardId);
        wnp.Write(activityId);
    }
}

/// <summary>
/// Mixes fixed fields with an array. buyCount sits between activityId and the rewardsList count.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_GROWTH_FUND_INFO : ProtocolBase
{
    public const int CmdKey = 20501042;
    public short status { get; set; }
    public System.Int32 activityId { get; set; }
    public System.Int32 buyCount { get; set; }
    public rewardsList[] listRewards { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        activityId = rnp.ReadInt();
        buyCount = rnp.ReadInt();

        // Read always assigns a fresh array here, replacing whatever listRewards held before.
        int listRewardsCount = rnp.ReadShort();
        listRewards = new rewardsList[listRewardsCount];
        for (int i = 0; i < listRewardsCount; ++i)
        {
            listRewards[i] = new rewardsList();
            listRewards[i].Read(rnp);
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1042);
        wnp.Write(status);
        wnp.Write(activityId);
        wnp.Write(buyCount);

        // A null listRewards goes out as zero elements, like the other arrays in this file.
        int listRewardsCount = listRewards == null ? 0 : listRewards.Length;
        wnp.Write((System.Int16)listRewardsCount);
        for (int i = 0; i < listRewardsCount; ++i)
        {
            listRewards[i].Write(wnp);
        }
    }
}

/// <summary>
/// Header-only message: Read and Write touch nothing beyond the two shorts, so an instance carries
/// no data apart from its type.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_CG_GROWTH_FUND_MARK_REWARD_1043 : ProtocolBase
{
    public C2050_CG_GROWTH_FUND_MARK_REWARD_1043()
    {
    }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1043);
    }
}

/// <summary>
/// isMraked is carried as a single Byte rather than an Int32. Read uses ReadByte and Write passes
/// the Byte property, so both sides must keep that type for the layouts to agree.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_GROWTH_FUND_MARK_REWARD : ProtocolBase
{
    public const int CmdKey = 20501044;
    public short status { get; set; }
    public System.Byte isMraked { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        isMraked = rnp.ReadByte();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1044);
        wnp.Write(status);
        wnp.Write(isMraked);
    }
}

/// <summary>
/// Body is status then diamond, the same layout as C2050_GC_RECEIVE_BETA_RECHARGE. Only the second
/// header short, 1046 versus 1048, tells the two apart.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_GET_BETA_RECHARGE_INFO : ProtocolBase
{
    public const int CmdKey = 20501046;
    public short status { get; set; }
    public System.Int32 diamond { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        diamond = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1046);
        wnp.Write(status);
        wnp.Write(diamond);
    }
}

/// <summary>
/// Another header-only message, built the same way as the 1043 class.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_CG_RECEIVE_BETA_RECHARGE_1047 : ProtocolBase
{
    public C2050_CG_RECEIVE_BETA_RECHARGE_1047()
    {
    }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1047);
    }
}

/// <summary>
/// Its layout matches the 1046 class.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_RECEIVE_BETA_RECHARGE : ProtocolBase
{
    public const int CmdKey = 20501048;
    public short status { get; set; }
    public System.Int32 diamond { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        diamond = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1048);
        wnp.Write(status);
        wnp.Write(diamond);
    }
}

/// <summary>
/// The only class here with a fixed field after its array: receiveState follows all the
/// consumeBackList elements.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_GET_CONSUME_BACK_INFO : ProtocolBase
{
    public const int CmdKey = 20501050;
    public short status { get; set; }
    public System.Int32 activityId { get; set; }
    public long startDate { get; set; }
    public long endDate { get; set; }
    public System.Int32 opnDay { get; set; }
    public consumeBackList[] lisConsumeBack { get; set; }
    public System.Int32 receiveState { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        activityId = rnp.ReadInt();
        startDate = rnp.ReadLong();
        endDate = rnp.ReadLong();
        opnDay = rnp.ReadInt();

        // opnDay precedes the count. The count and every element must be consumed before
        // receiveState can be reached.
        int lisConsumeBackCount = rnp.ReadShort();
        lisConsumeBack = new consumeBackList[lisConsumeBackCount];
        for (int i = 0; i < lisConsumeBackCount; ++i)
        {
            lisConsumeBack[i] = new consumeBackList();
            lisConsumeBack[i].Read(rnp);
        }
        // Read only after the loop, because its value sits behind the last element. If an
        // element's Read consumed a different amount than its Write produced, this value would
        // come from the wrong position.
        receiveState = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1050);
        wnp.Write(status);
        wnp.Write(activityId);
        wnp.Write(startDate);
        wnp.Write(endDate);
        wnp.Write(opnDay);

        // A null array becomes count 0, and receiveState is still written right after it.
        int lisConsumeBackCount = lisConsumeBack == null ? 0 : lisConsumeBack.Length;
        wnp.Write((System.Int16)lisConsumeBackCount);
        for (int i = 0; i < lisConsumeBackCount; ++i)
        {
            lisConsumeBack[i].Write(wnp);
        }
        // Written after the elements so that it lands where Read expects it.
        wnp.Write(receiveState);
    }
}

/// <summary>
/// One-field request carrying activityId, tagged 1051.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_CG_RECEIVE_CONSUME_BACK_1051 : ProtocolBase
{
    public C2050_CG_RECEIVE_CONSUME_BACK_1051()
    {
    }

    public System.Int32 activityId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        activityId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1051);
        wnp.Write(activityId);
    }
}

/// <summary>
/// Three fixed values after the header: status, activityId and diamond.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_RECEIVE_CONSUME_BACK : ProtocolBase
{
    public const int CmdKey = 20501052;
    public short status { get; set; }
    public System.Int32 activityId { get; set; }
    public System.Int32 diamond { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        activityId = rnp.ReadInt();
        diamond = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1052);
        wnp.Write(status);
        wnp.Write(activityId);
        wnp.Write(diamond);
    }
}

/// <summary>
/// Largest fixed body here and it has no array: status, activityId, two Int64 values, two Int32
/// amounts, two Single values and two more Int32 fields.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_GET_RICH_SIGN_INFO : ProtocolBase
{
    public const int CmdKey = 20501054;
    public short status { get; set; }
    public System.Int32 activityId { get; set; }
    public long startDate { get; set; }
    public long endDate { get; set; }
    public System.Int32 diamond { get; set; }
    public System.Int32 maxDiamond { get; set; }
    public System.Single currency { get; set; }
    public System.Single maxCurrency { get; set; }
    public System.Int32 isReceive { get; set; }
    public System.Int32 outputId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        activityId = rnp.ReadInt();
        startDate = rnp.ReadLong();
        endDate = rnp.ReadLong();
        diamond = rnp.ReadInt();
        maxDiamond = rnp.ReadInt();
        // currency and maxCurrency are System.Single values read with ReadFloat, unlike the
        // integer amounts around them.
        currency = rnp.ReadFloat();
        maxCurrency = rnp.ReadFloat();
        // isReceive is a full Int32 here, not the single byte used by the mark-reward class.
        isReceive = rnp.ReadInt();
        outputId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1054);
        wnp.Write(status);
        wnp.Write(activityId);
        wnp.Write(startDate);
        wnp.Write(endDate);
        wnp.Write(diamond);
        wnp.Write(maxDiamond);
        wnp.Write(currency);
        wnp.Write(maxCurrency);
        wnp.Write(isReceive);
        wnp.Write(outputId);
    }
}

/// <summary>
/// One-field request carrying activityId, tagged 1055.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_CG_RECEIVE_RICH_SIGN_1055 : ProtocolBase
{
    public C2050_CG_RECEIVE_RICH_SIGN_1055()
    {
    }

    public System.Int32 activityId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        activityId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1055);
        wnp.Write(activityId);
    }
}

/// <summary>
/// isReceive here is also an Int32, matching the field of the same name in the 1054 class.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_RECEIVE_RICH_SIGN : ProtocolBase
{
    public const int CmdKey = 20501056;
    public short status { get; set; }
    public System.Int32 activityId { get; set; }
    public System.Int32 isReceive { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        activityId = rnp.ReadInt();
        isReceive = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1056);
        wnp.Write(status);
        wnp.Write(activityId);
        wnp.Write(isReceive);
    }
}

/// <summary>
/// One-field request carrying activityId, tagged 1063.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_CG_WEALTH_GOD_BUY_1063 : ProtocolBase
{
    public C2050_CG_WEALTH_GOD_BUY_1063()
    {
    }

    public System.Int32 activityId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        activityId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1063);
        wnp.Write(activityId);
    }
}

/// <summary>
/// itemCount comes before activityId on the wire.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_WEALTH_GOD_BUY : ProtocolBase
{
    public const int CmdKey = 20501064;
    public short status { get; set; }
    public System.Int32 itemCount { get; set; }
    public System.Int32 activityId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        itemCount = rnp.ReadInt();
        activityId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1064);
        wnp.Write(status);
        wnp.Write(itemCount);
        wnp.Write(activityId);
    }
}

/// <summary>
/// activityId comes after the two Int64 times rather than straight after status. The
/// listWealthGodLog array ends the body.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_WEALTH_GOD_INFO : ProtocolBase
{
    public const int CmdKey = 20501066;
    public short status { get; set; }
    public System.Int32 consumeDiamond { get; set; }
    public System.Int32 remainCount { get; set; }
    public long startTime { get; set; }
    public long endTime { get; set; }
    public System.Int32 activityId { get; set; }
    public listWealthGodLog[] wealthGodLogList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        consumeDiamond = rnp.ReadInt();
        remainCount = rnp.ReadInt();
        startTime = rnp.ReadLong();
        endTime = rnp.ReadLong();
        activityId = rnp.ReadInt();

        // An Int16 count followed by that many listWealthGodLog elements, each read in place.
        int wealthGodLogListCount = rnp.ReadShort();
        wealthGodLogList = new listWealthGodLog[wealthGodLogListCount];
        for (int i = 0; i < wealthGodLogListCount; ++i)
        {
            wealthGodLogList[i] = new listWealthGodLog();
            wealthGodLogList[i].Read(rnp);
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1066);
        wnp.Write(status);
        wnp.Write(consumeDiamond);
        wnp.Write(remainCount);
        wnp.Write(startTime);
        wnp.Write(endTime);
        wnp.Write(activityId);

        // A null log list is sent as zero elements.
        int wealthGodLogListCount = wealthGodLogList == null ? 0 : wealthGodLogList.Length;
        wnp.Write((System.Int16)wealthGodLogListCount);
        for (int i = 0; i < wealthGodLogListCount; ++i)
        {
            wealthGodLogList[i].Write(wnp);
        }
    }
}

/// <summary>
/// An Int64 playerId follows status. textParamsMap is a plain array of mapTextParams despite its
/// name, sent as a count plus elements like the other arrays.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_WEALTH_GOD_ADD_LOG : ProtocolBase
{
    public const int CmdKey = 20501068;
    public short status { get; set; }
    public Int64 playerId { get; set; }
    public System.Int32 activityId { get; set; }
    public System.Int32 templateId { get; set; }
    public mapTextParams[] textParamsMap { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        playerId = rnp.ReadLong();
        activityId = rnp.ReadInt();
        templateId = rnp.ReadInt();

        // The count sits after templateId, and the elements fill the rest of the body.
        int textParamsMapCount = rnp.ReadShort();
        textParamsMap = new mapTextParams[textParamsMapCount];
        for (int i = 0; i < textParamsMapCount; ++i)
        {
            textParamsMap[i] = new mapTextParams();
            textParamsMap[i].Read(rnp);
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1068);
        wnp.Write(status);
        wnp.Write(playerId);
        wnp.Write(activityId);
        wnp.Write(templateId);

        int textParamsMapCount = textParamsMap == null ? 0 : textParamsMap.Length;
        wnp.Write((System.Int16)textParamsMapCount);
        for (int i = 0; i < textParamsMapCount; ++i)
        {
            textParamsMap[i].Write(wnp);
        }
    }
}

/// <summary>
/// starttime and endtime are lowercase here, unlike the Date names in other classes, but they hold
/// the same two Int64 values after activityId.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_DISCOUNT_SHOP_INFO : ProtocolBase
{
    public const int CmdKey = 20501070;
    public short status { get; set; }
    public System.Int32 activityId { get; set; }
    public long starttime { get; set; }
    public long endtime { get; set; }
    public listDiscountGoods[] discountGoodsList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        activityId = rnp.ReadInt();
        starttime = rnp.ReadLong();
        endtime = rnp.ReadLong();

        // The discount goods array closes the body after the two times.
        int discountGoodsListCount = rnp.ReadShort();
        discountGoodsList = new listDiscountGoods[discountGoodsListCount];
        for (int i = 0; i < discountGoodsListCount; ++i)
        {
            discountGoodsList[i] = new listDiscountGoods();
            discountGoodsList[i].Read(rnp);
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1070);
        wnp.Write(status);
        wnp.Write(activityId);
        wnp.Write(starttime);
        wnp.Write(endtime);

        // A null discountGoodsList is written as count 0, so the reader gets an empty array.
        int discountGoodsListCount = discountGoodsList == null ? 0 : discountGoodsList.Length;
        wnp.Write((System.Int16)discountGoodsListCount);
        for (int i = 0; i < discountGoodsListCount; ++i)
        {
            discountGoodsList[i].Write(wnp);
        }
    }
}

/// <summary>
/// The only numbered class with two fields: activityId, then goodId.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_CG_DISCOUNT_SHOP_BUY_1071 : ProtocolBase
{
    public C2050_CG_DISCOUNT_SHOP_BUY_1071()
    {
    }

    public System.Int32 activityId { get; set; }
    public System.Int32 goodId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        activityId = rnp.ReadInt();
        goodId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1071);
        wnp.Write(activityId);
        wnp.Write(goodId);
    }
}

/// <summary>
/// Holds status followed by the same activityId and goodId pair as the 1071 class, in the same
/// order.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2050_GC_DISCOUNT_SHOP_BUY : ProtocolBase
{
    public const int CmdKey = 20501072;
    public short status { get; set; }
    public System.Int32 activityId { get; set; }
    public System.Int32 goodId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        status = rnp.ReadShort();
        activityId = rnp.ReadInt();
        goodId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((System.Int16)2050);
        wnp.Write((System.Int16)1072);
        wnp.Write(status);
        wnp.Write(activityId);
        wnp.Write(goodId);
    }
}

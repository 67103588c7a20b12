/*
 * Serializes the embattle request (sub 8101) and its reply (sub 8102) under cmd 2052. The request
 * sends two ints and a short-counted list of card entries. The reply puts a short status before
 * the same two ints and inserts the synthesisSword int before the list. Both Write methods emit
 * the cmd and sub shorts first and then the fields in a fixed order. Read mirrors that order after
 * skipping the header, and hands each list element its own Read or Write on the same stream. Both
 * classes use listCardModelId for their list, so any change to its layout changes both messages.
 */
using System.Reflection;
using Net.Package;

//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 上阵
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2052_CG_EMBATTLE_UPDATE_8101 : ProtocolBase
{

    /// <summary>
    /// The header pair is 2052/8101. The reply class below uses sub 8102, one higher, the same
    /// request-to-reply step the other cmd groups here use.
    /// </summary>
    public C2052_CG_EMBATTLE_UPDATE_8101() { }

    // 使用武将ID
    public int strategosModelId { get; set; }
    // 使用兵ID
    public int battleHandlerId { get; set; }
    // 兵法卡牌信息
    public listCardModelId[] cardModelIdList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        // The header shorts are skipped unchecked, so Read assumes the stream is positioned at
        // this message's cmd short.
        rnp.ReadShort();
        rnp.ReadShort();
        {
            strategosModelId = rnp.ReadInt();
        }
        {
            battleHandlerId = rnp.ReadInt();
        }
        {
            // A count of 0 gives an empty array rather than null. Each element is created fresh
            // and fills itself from the stream in order, so element i's bytes must directly follow
            // element i-1's.
            int length = rnp.ReadShort();
            cardModelIdList = new listCardModelId[length];
            for (int i = 0; i < length; ++i)
            {
                cardModelIdList[i] = new listCardModelId();
                cardModelIdList[i].Read(rnp);
            }
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2052);
        wnp.Write((short)8101);
        {
            wnp.Write(strategosModelId);
        }
        {
            wnp.Write(battleHandlerId);
        }
        {
            // A null list is written as count 0. A list longer than 32767 entries does not fit the
            // short count, and a null element throws when its Write is called.
            int length = (cardModelIdList == null ? 0 : cardModelIdList.Length);
            wnp.Write((short)length);
            for (int i = 0; i < length; ++i)
            {
                cardModelIdList[i].Write(wnp);
            }
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 上阵返回
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2052_GC_EMBATTLE_UPDATE : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20528102;

    /// <summary>
    /// CmdKey is 2052 * 10000 + 8102 = 20528102, matching the header Write emits.
    /// </summary>
    public C2052_GC_EMBATTLE_UPDATE() { }

    // 状态
    public short status { get; set; }
    // 使用武将ID
    public int strategosModelId { get; set; }
    // 使用兵ID
    public int battleHandlerId { get; set; }
    // 使用合成剑ID
    public int synthesisSword { get; set; }
    // 兵法卡牌信息
    public listCardModelId[] cardModelIdList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            status = rnp.ReadShort();
        }
        {
            strategosModelId = rnp.ReadInt();
        }
        {
            battleHandlerId = rnp.ReadInt();
        }
        {
            // synthesisSword exists only in the reply, between battleHandlerId and the list. The
            // request and reply layouts therefore differ after battleHandlerId, and one class
            // cannot decode the other's body.
            synthesisSword = rnp.ReadInt();
        }
        {
            // The count is a signed short. A negative value makes the allocation throw
            // OverflowException. A zero value leaves cardModelIdList as an empty array.
            int length = rnp.ReadShort();
            cardModelIdList = new listCardModelId[length];
            for (int i = 0; i < length; ++i)
            {
                cardModelIdList[i] = new listCardModelId();
                cardModelIdList[i].Read(rnp);
            }
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2052);
        wnp.Write((short)8102);
        {
            wnp.Write(status);
        }
        {
            wnp.Write(strategosModelId);
        }
        {
            wnp.Write(battleHandlerId);
        }
        {
            wnp.Write(synthesisSword);
        }
        {
            // For example, a two-entry list writes count 2 followed by both entries' bytes. A null
            // list writes count 0 and nothing else.
            int length = (cardModelIdList == null ? 0 : cardModelIdList.Length);
            wnp.Write((short)length);
            for (int i = 0; i < length; ++i)
            {
                cardModelIdList[i].Write(wnp);
            }
        }
    }
}

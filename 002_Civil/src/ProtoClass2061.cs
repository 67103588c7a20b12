/*
 * Holds the escort messages under cmd 2061. There is an empty info request and its reply, start
 * and sweep requests that each send one int modelId, a start reply that carries only a status, a
 * result message with a status, the id and a one-byte fight outcome, and a sweep reply. Requests
 * use the odd sub codes 1001, 1003 and 1007. The replies and the result use the even codes 1002,
 * 1004, 1008 and 1005. Every Write emits the cmd and sub shorts and then the fields. Every Read
 * skips those two shorts and reads the same fields in the same order. The info and sweep replies
 * both start with status, times, freeTimes and cdTime, and only the sweep reply puts an extra int
 * before its list.
 */
using System.Reflection;
using Net.Package;

//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 押镖信息
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2061_CG_ESCORT_SYSTEM_1001 : ProtocolBase
{

    /// <summary>
    /// Has no fields, so the message is only the 2061/1001 header.
    /// </summary>
    public C2061_CG_ESCORT_SYSTEM_1001() { }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        // Both shorts are consumed without validation, so any cmd or sub value is accepted.
        rnp.ReadShort();
        rnp.ReadShort();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2061);
        wnp.Write((short)1001);
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 押镖信息返回
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2061_GC_ESCORT_SYSTEM : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20611002;

    /// <summary>
    /// CmdKey 20611002 is 2061 * 10000 + 1002.
    /// </summary>
    public C2061_GC_ESCORT_SYSTEM() { }

    // 状态
    public short status { get; set; }
    // 镖车的数量
    public int times { get; set; }
    // 镖车的数量
    public int freeTimes { get; set; }
    // cd时间
    public long cdTime { get; set; }
    // 押镖信息列表
    public listEcscort[] ecscortList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            status = rnp.ReadShort();
        }
        {
            times = rnp.ReadInt();
        }
        {
            freeTimes = rnp.ReadInt();
        }
        {
            // cdTime is read with ReadLong and written through the long overload, because the
            // property is typed long. If only one side used an int here, every later field would
            // be misaligned.
            cdTime = rnp.ReadLong();
        }
        {
            // A zero count gives an empty array. A negative count throws OverflowException at
            // allocation before any element is read.
            int length = rnp.ReadShort();
            ecscortList = new listEcscort[length];
            for (int i = 0; i < length; ++i)
            {
                ecscortList[i] = new listEcscort();
                ecscortList[i].Read(rnp);
            }
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2061);
        wnp.Write((short)1002);
        {
            wnp.Write(status);
        }
        {
            wnp.Write(times);
        }
        {
            wnp.Write(freeTimes);
        }
        {
            wnp.Write(cdTime);
        }
        {
            // A null ecscortList goes out as count 0, so a receiver decodes an empty array, not
            // null. The length must fit in a short, and every element must be non-null.
            int length = (ecscortList == null ? 0 : ecscortList.Length);
            wnp.Write((short)length);
            for (int i = 0; i < length; ++i)
            {
                ecscortList[i].Write(wnp);
            }
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 押镖开始
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2061_CG_ESCORT_DUN_1003 : ProtocolBase
{

    /// <summary>
    /// Sends one int after the 2061/1003 header. Its body has the same layout as the sweep request,
    /// so on the wire only the sub code tells the two apart.
    /// </summary>
    public C2061_CG_ESCORT_DUN_1003() { }

    // 镖车唯一ID
    public int modelId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            modelId = rnp.ReadInt();
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2061);
        wnp.Write((short)1003);
        {
            wnp.Write(modelId);
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 押镖开始返回
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2061_GC_ESCORT_DUN : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20611004;

    /// <summary>
    /// CmdKey 20611004 is 2061 * 10000 + 1004. The body is a single short status.
    /// </summary>
    public C2061_GC_ESCORT_DUN() { }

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
        wnp.Write((short)2061);
        wnp.Write((short)1004);
        {
            wnp.Write(status);
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 押镖结果返回
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2061_GC_ESCORT_DUN_RESULT : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20611005;

    /// <summary>
    /// CmdKey 20611005 is 2061 * 10000 + 1005. The message carries status, modelId and one byte, in
    /// that order.
    /// </summary>
    public C2061_GC_ESCORT_DUN_RESULT() { }

    // 状态
    public short status { get; set; }
    // 镖车唯一ID
    public int modelId { get; set; }
    // 战斗结果 0失败 ; 1胜利
    public byte fightResult { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            status = rnp.ReadShort();
        }
        {
            modelId = rnp.ReadInt();
        }
        {
            // fightResult is typed byte, so Read uses ReadByte and Write picks the byte overload.
            // Widening the property type would change the wire size and shift anything written
            // after it.
            fightResult = rnp.ReadByte();
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2061);
        wnp.Write((short)1005);
        {
            wnp.Write(status);
        }
        {
            wnp.Write(modelId);
        }
        {
            wnp.Write(fightResult);
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 押镖扫荡
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2061_CG_ESCORT_SWEEP_1007 : ProtocolBase
{

    /// <summary>
    /// Same layout as the start request, one int modelId, but with sub 1007. Sending the wrong
    /// class issues the other action with the same id.
    /// </summary>
    public C2061_CG_ESCORT_SWEEP_1007() { }

    // 镖车唯一ID
    public int modelId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            modelId = rnp.ReadInt();
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2061);
        wnp.Write((short)1007);
        {
            wnp.Write(modelId);
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 押镖扫荡返回
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2061_GC_ESCORT_SWEEP : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20611008;

    /// <summary>
    /// CmdKey 20611008 is 2061 * 10000 + 1008.
    /// </summary>
    public C2061_GC_ESCORT_SWEEP() { }

    // 状态
    public short status { get; set; }
    // 镖车的数量
    public int times { get; set; }
    // 镖车的数量
    public int freeTimes { get; set; }
    // cd时间
    public long cdTime { get; set; }
    // 扫荡镖车数量
    public int modelId { get; set; }
    // 扫荡列表
    public listSweep[] sweepList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            status = rnp.ReadShort();
        }
        {
            times = rnp.ReadInt();
        }
        {
            freeTimes = rnp.ReadInt();
        }
        {
            cdTime = rnp.ReadLong();
        }
        {
            // modelId sits after cdTime and before the list. Read and Write agree on its position,
            // not its name, so inserting a field before it changes how every later byte is
            // decoded.
            modelId = rnp.ReadInt();
        }
        {
            // Each listSweep element reads itself in sequence. A zero count gives an empty array,
            // and a negative count throws before any element is read.
            int length = rnp.ReadShort();
            sweepList = new listSweep[length];
            for (int i = 0; i < length; ++i)
            {
                sweepList[i] = new listSweep();
                sweepList[i].Read(rnp);
            }
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2061);
        wnp.Write((short)1008);
        {
            wnp.Write(status);
        }
        {
            wnp.Write(times);
        }
        {
            wnp.Write(freeTimes);
        }
        {
            wnp.Write(cdTime);
        }
        {
            wnp.Write(modelId);
        }
        {
            // A null sweepList is sent as count 0. For example, a three-entry list writes count 3
            // and then each entry's own bytes.
            int length = (sweepList == null ? 0 : sweepList.Length);
            wnp.Write((short)length);
            for (int i = 0; i < length; ++i)
            {
                sweepList[i].Write(wnp);
            }
        }
    }
}

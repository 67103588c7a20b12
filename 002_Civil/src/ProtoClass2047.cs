/*
 * Defines the messages for cmd 2047: a request with no fields, a reply with a status, an open
 * count and a list of plant entries, and a request that sends a land index and a seed id. Each
 * Write emits the short cmd 2047 and a short sub code, then its fields in declaration order. Each
 * Read skips those two shorts without checking them and reads the same fields in the same order,
 * so Read must be given the stream at the start of the header. Each list is a short count followed
 * by each element's own Read or Write on the same stream.
 */
using System.Reflection;
using Net.Package;

//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 请求藤田的信息
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2047_CG_GET_FARM_INFO_1001 : ProtocolBase
{

    /// <summary>
    /// Has no fields, so the whole message on the wire is the two header shorts 2047 and 1001.
    /// </summary>
    public C2047_CG_GET_FARM_INFO_1001() { }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        // Neither short is compared to 2047/1001, so a stream holding another cmd or sub is parsed
        // as this message anyway.
        rnp.ReadShort();
        rnp.ReadShort();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2047);
        wnp.Write((short)1001);
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 藤田信息返回
/// </summary>
[ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class C2047_GC_GET_FARM_INFO : ProtocolBase
{
    //[cmd][sub]
    public const int CmdKey = 20471002;

    /// <summary>
    /// CmdKey 20471002 is 2047 * 10000 + 1002, the same two numbers Write emits as its header.
    /// </summary>
    public C2047_GC_GET_FARM_INFO() { }

    // 状态
    public short status { get; set; }
    // 当前等级允许开通的藤田的数量
    public int openCount { get; set; }
    /// <summary>
    /// After Read this is never null, because a zero count still allocates an empty array. Write
    /// treats null the same as a zero count.
    /// </summary>
    public listPlant[] plantList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            status = rnp.ReadShort();
        }
        {
            openCount = rnp.ReadInt();
        }
        {
            // The count is a signed short. A zero count gives an empty array, and a negative count
            // makes the array allocation throw OverflowException before any element is read.
            int length = rnp.ReadShort();
            plantList = new listPlant[length];
            for (int i = 0; i < length; ++i)
            {
                plantList[i] = new listPlant();
                plantList[i].Read(rnp);
            }
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2047);
        wnp.Write((short)1002);
        {
            wnp.Write(status);
        }
        {
            wnp.Write(openCount);
        }
        {
            // A null list goes out as count 0. The int length is narrowed to short, so the count
            // is kept exactly only for up to 32767 entries. Every element must be non-null, or its
            // Write call throws.
            int length = (plantList == null ? 0 : plantList.Length);
            wnp.Write((short)length);
            for (int i = 0; i < length; ++i)
            {
                plantList[i].Write(wnp);
            }
        }
    }
}


//*****************************************************************
//        AUTO GENERATE CODE, DO NOT MODIFY IT
//*****************************************************************

/// <summary>
/// 放种子到土地上
/// </summary>
[CustomLuaClass]
[ObfuscationAttribute(Exclude = true)]
public class C2047_CG_PLANT_SEED_1003 : ProtocolBase
{

    /// <summary>
    /// landIndex and seedId are both ints. If their order were swapped in only one of Read or
    /// Write, the message would still parse but the two values would be exchanged.
    /// </summary>
    public C2047_CG_PLANT_SEED_1003() { }

    // 放到的土地索引（以0开始）
    public int landIndex { get; set; }
    // 种子道具的唯一ID
    public int seedId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        {
            landIndex = rnp.ReadInt();
        }
        {
            seedId = rnp.ReadInt();
        }
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2047);
        wnp.Write((short)1003);
        {
            wnp.Write(landIndex);
        }
        {
            wnp.Write(seedId);
        }
    }
}

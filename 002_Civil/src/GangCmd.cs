/*
 * Serializes a set of gang network messages, one ProtocolBase class per command, by copying each
 * class's properties to and from a packet stream. Every Write begins with two shorts: a module
 * number (2035, or 2078 for the first class) and a command number. The class's fields follow in a
 * fixed order. Every Read consumes those two shorts without checking them and then reads the
 * fields in the same order, so Read and Write must always be edited together. Classes named CG use
 * odd command numbers and declare no CmdKey. Classes named GC use even numbers and expose CmdKey
 * as module * 10000 + command. Arrays travel as a short count followed by each element's own Read
 * or Write.
 */
using Net.Package;

/// <summary>
/// Message with a single status short under module 2078, command 1008. It is the only class here
/// whose header does not use module 2035.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2078_GC_ATTACK_GANG_BOSS : ProtocolBase
{
    /// <summary>
    /// 20781008 is 2078 * 10000 + 1008, the same pair Write emits as its header, so this constant
    /// must change whenever either header value does.
    /// </summary>
    public const int CmdKey = 20781008;
    public C2078_GC_ATTACK_GANG_BOSS()
    {
    }

    public short status
    {
        get;
        set;
    }

    /// <summary>
    /// DoNotToLuaAttribute keeps Read and Write out of the Lua binding, while CustomLuaClass leaves
    /// the properties reachable from scripts.
    /// </summary>
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        // The two leading shorts are the module and command header. They only advance the stream:
        // their values are discarded and never compared with 2078 and 1008. Any packet handed here
        // is therefore parsed as a single status.
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        // The casts select the short overload of Write. Without them these literals would be
        // written as ints, and Read's two ReadShort calls would no longer line up with the bytes.
        wnp.Write((short)2078);
        wnp.Write((short)1008);
        wnp.Write(this.status);
    }
}

/// <summary>
/// Request with no body: Write emits only module 2035 and command 1001.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_CG_GET_GANG_1001 : ProtocolBase
{
    public C2035_CG_GET_GANG_1001()
    {
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        // Only the header is consumed, leaving the stream positioned just past the two shorts.
        rnp.ReadShort();
        rnp.ReadShort();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1001);
    }

}

[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GET_GANG_LIST : ProtocolBase
{
    /// <summary>
    /// 20351002 = 2035 * 10000 + 1002, matching the header that Write emits below.
    /// </summary>
    public const int CmdKey = 20351002;
    public C2035_GC_GET_GANG_LIST()
    {
    }

    public short status
    {
        get;
        set;
    }

    /// <summary>
    /// On the wire this is a short element count followed by that many listGang records, each
    /// encoded by listGang's own Read and Write.
    /// </summary>
    public listGang[] gangList
    {
        get;
        set;
    }

    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        // The count is read as a signed short and widened to int. A zero count gives an empty
        // array rather than null. A negative count makes the array allocation throw
        // OverflowException before any element is read.
        int num = (int)rnp.ReadShort();
        this.gangList = new listGang[num];
        for (int i = 0; i < num; i++)
        {
            // Each element is constructed and then filled from the stream in order, index 0 first,
            // so records must appear in the same order Write produced them.
            this.gangList[i] = new listGang();
            this.gangList[i].Read(rnp);
        }
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1002);
        wnp.Write(this.status);
        // A null gangList is sent as count 0 with no elements, so after a round trip a null array
        // comes back as an empty one.
        int num = (this.gangList == null) ? 0 : this.gangList.Length;
        // The length is narrowed to a short, so the array must hold at most 32767 entries for Read
        // to rebuild the same length. For example, 3 gangs are sent as the short 3 followed by
        // three listGang records.
        wnp.Write((short)num);
        for (int i = 0; i < num; i++)
        {
            // Every element must be non-null, because Write is called on each entry directly.
            this.gangList[i].Write(wnp);
        }
    }
}

/// <summary>
/// Reply holding one fixed record of thirteen fields after the header, with no arrays, under
/// command 1004.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GET_GANG : ProtocolBase
{
    /// <summary>
    /// 20351004 = 2035 * 10000 + 1004.
    /// </summary>
    public const int CmdKey = 20351004;
    public C2035_GC_GET_GANG()
    {
    }

    public short status
    {
        get;
        set;
    }

    public string gangNotice
    {
        get;
        set;
    }

    /// <summary>
    /// job and isApply each occupy one byte on the wire, so only values 0 to 255 can be carried.
    /// </summary>
    public byte job
    {
        get;
        set;
    }

    public byte isApply
    {
        get;
        set;
    }

    /// <summary>
    /// dismissTime and gangId are read and written as longs, the widest numeric fields in this
    /// record.
    /// </summary>
    public long dismissTime
    {
        get;
        set;
    }

    public long gangId
    {
        get;
        set;
    }

    public int iconId
    {
        get;
        set;
    }

    public string gangName
    {
        get;
        set;
    }

    public int gangLevel
    {
        get;
        set;
    }

    public string leaderName
    {
        get;
        set;
    }

    /// <summary>
    /// gangNum and gangMaxNum are shorts on the wire, unlike gangLevel and iconId, which are ints.
    /// Each must keep its width in both Read and Write.
    /// </summary>
    public short gangNum
    {
        get;
        set;
    }

    public short gangMaxNum
    {
        get;
        set;
    }

    public int cont
    {
        get;
        set;
    }

    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        // Strings are interleaved with fixed-width numbers. Each ReadString must consume exactly
        // what Write(string) produced, or every later field shifts. Keep this sequence identical
        // to the one in Write below.
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.gangNotice = rnp.ReadString();
        this.job = rnp.ReadByte();
        this.isApply = rnp.ReadByte();
        this.dismissTime = rnp.ReadLong();
        this.gangId = rnp.ReadLong();
        this.iconId = rnp.ReadInt();
        this.gangName = rnp.ReadString();
        this.gangLevel = rnp.ReadInt();
        this.leaderName = rnp.ReadString();
        this.gangNum = rnp.ReadShort();
        this.gangMaxNum = rnp.ReadShort();
        this.cont = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        // The write order mirrors Read field for field. Inserting or moving a field in only one of
        // the two methods misreads everything after it.
        wnp.Write((short)2035);
        wnp.Write((short)1004);
        wnp.Write(this.status);
        wnp.Write(this.gangNotice);
        wnp.Write(this.job);
        wnp.Write(this.isApply);
        wnp.Write(this.dismissTime);
        wnp.Write(this.gangId);
        wnp.Write(this.iconId);
        wnp.Write(this.gangName);
        wnp.Write(this.gangLevel);
        wnp.Write(this.leaderName);
        wnp.Write(this.gangNum);
        wnp.Write(this.gangMaxNum);
        wnp.Write(this.cont);
    }
}

/// <summary>
/// Request with no body, module 2035, command 1005.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_CG_GET_APPLYES_1005 : ProtocolBase
{
    public C2035_CG_GET_APPLYES_1005()
    {
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1005);
    }

}

[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GET_APPLYES : ProtocolBase
{
    /// <summary>
    /// 20351006 = 2035 * 10000 + 1006.
    /// </summary>
    public const int CmdKey = 20351006;
    public C2035_GC_GET_APPLYES()
    {
    }

    public short status
    {
        get;
        set;
    }

    /// <summary>
    /// Uses the same short-count array layout as gangList in C2035_GC_GET_GANG_LIST, but with
    /// listApply elements.
    /// </summary>
    public listApply[] applyList
    {
        get;
        set;
    }

    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        // Same count rules as the gang list: zero yields an empty array, and a negative count
        // throws on allocation.
        int num = (int)rnp.ReadShort();
        this.applyList = new listApply[num];
        for (int i = 0; i < num; i++)
        {
            this.applyList[i] = new listApply();
            this.applyList[i].Read(rnp);
        }
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1006);
        wnp.Write(this.status);
        // A null applyList goes out as count 0, and the length must fit in a short.
        int num = (this.applyList == null) ? 0 : this.applyList.Length;
        wnp.Write((short)num);
        for (int i = 0; i < num; i++)
        {
            this.applyList[i].Write(wnp);
        }
    }
}

/// <summary>
/// Request carrying one long gangId after the header, command 1007.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_CG_APPLY_GANG_1007 : ProtocolBase
{
    public C2035_CG_APPLY_GANG_1007()
    {
    }

    public long gangId
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.gangId = rnp.ReadLong();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1007);
        wnp.Write(this.gangId);
    }
}

/// <summary>
/// Reply carrying a status short, then a gangId in the same long form the 1007 request sends.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_APPLY_GANG : ProtocolBase
{
    /// <summary>
    /// Shares command number 1008 with C2078_GC_ATTACK_GANG_BOSS. Only the module part keeps the
    /// keys apart: 20351008 here versus 20781008 there.
    /// </summary>
    public const int CmdKey = 20351008;
    public C2035_GC_APPLY_GANG()
    {
    }

    public short status
    {
        get;
        set;
    }

    public long gangId
    {
        get;
        set;
    }

    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.gangId = rnp.ReadLong();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1008);
        wnp.Write(this.status);
        wnp.Write(this.gangId);
    }
}

/// <summary>
/// Request with a gangName string and three ints, command 1009.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_CG_CREATE_GANG_1009 : ProtocolBase
{
    public C2035_CG_CREATE_GANG_1009()
    {
    }

    public string gangName
    {
        get;
        set;
    }

    public int iconId
    {
        get;
        set;
    }

    public int gangColor
    {
        get;
        set;
    }

    public int approveRule
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        // The name string comes first, so the three int fields can be located only after
        // ReadString has consumed it.
        this.gangName = rnp.ReadString();
        this.iconId = rnp.ReadInt();
        this.gangColor = rnp.ReadInt();
        this.approveRule = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1009);
        wnp.Write(this.gangName);
        wnp.Write(this.iconId);
        wnp.Write(this.gangColor);
        wnp.Write(this.approveRule);
    }
}

/// <summary>
/// Reply that repeats the request's four fields behind a leading status short, in the same order.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_CREATE_GANG : ProtocolBase
{
    public const int CmdKey = 20351010;
    public C2035_GC_CREATE_GANG()
    {
    }

    public short status
    {
        get;
        set;
    }

    public string gangName
    {
        get;
        set;
    }

    public int iconId
    {
        get;
        set;
    }

    public int gangColor
    {
        get;
        set;
    }

    public int approveRule
    {
        get;
        set;
    }

    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        // Because status sits before the echoed fields, this layout cannot be read with
        // C2035_CG_CREATE_GANG_1009 even though the remaining fields match.
        this.status = rnp.ReadShort();
        this.gangName = rnp.ReadString();
        this.iconId = rnp.ReadInt();
        this.gangColor = rnp.ReadInt();
        this.approveRule = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1010);
        wnp.Write(this.status);
        wnp.Write(this.gangName);
        wnp.Write(this.iconId);
        wnp.Write(this.gangColor);
        wnp.Write(this.approveRule);
    }
}

/// <summary>
/// Request pairing a long playerId with a one-byte isAgree, command 1011.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_CG_HANDLE_APPLYES_1011 : ProtocolBase
{
    public C2035_CG_HANDLE_APPLYES_1011()
    {
    }

    public long playerId
    {
        get;
        set;
    }

    public byte isAgree
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.playerId = rnp.ReadLong();
        this.isAgree = rnp.ReadByte();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1011);
        wnp.Write(this.playerId);
        wnp.Write(this.isAgree);
    }
}

/// <summary>
/// Reply carrying status, then the same playerId and isAgree as the 1011 request, in the same
/// order.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_HANDLE_APPLYES : ProtocolBase
{
    public const int CmdKey = 20351012;
    public C2035_GC_HANDLE_APPLYES()
    {
    }

    public short status
    {
        get;
        set;
    }

    public long playerId
    {
        get;
        set;
    }

    public byte isAgree
    {
        get;
        set;
    }

    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.playerId = rnp.ReadLong();
        this.isAgree = rnp.ReadByte();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1012);
        wnp.Write(this.status);
        wnp.Write(this.playerId);
        wnp.Write(this.isAgree);
    }
}

/// <summary>
/// Request pairing a long playerId with a one-byte job, command 1013.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_CG_APPOINT_1013 : ProtocolBase
{
    public C2035_CG_APPOINT_1013()
    {
    }

    public long playerId
    {
        get;
        set;
    }

    public byte job
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.playerId = rnp.ReadLong();
        this.job = rnp.ReadByte();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1013);
        wnp.Write(this.playerId);
        wnp.Write(this.job);
    }
}

/// <summary>
/// Reply carrying only a status short, command 1014.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_APPOINT : ProtocolBase
{
    public const int CmdKey = 20351014;
    public C2035_GC_APPOINT()
    {
    }

    public short status
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();

        this.status = rnp.ReadShort();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1014);

        wnp.Write(this.status);
    }
}

/// <summary>
/// Request carrying only a long playerId, command 1015.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_CG_GANG_KICK_1015 : ProtocolBase
{
    public C2035_CG_GANG_KICK_1015()
    {
    }

    public long playerId
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.playerId = rnp.ReadLong();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1015);
        wnp.Write(this.playerId);
    }
}

/// <summary>
/// Reply carrying only status, command 1016. Its body has the same shape as C2035_GC_APPOINT, and
/// since Read ignores the header, either class would parse the other's packet without error.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GANG_KICK : ProtocolBase
{
    public const int CmdKey = 20351016;
    public C2035_GC_GANG_KICK()
    {
    }

    public short status
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1016);
        wnp.Write(this.status);
    }
}

/// <summary>
/// Request with two ints followed by the gangNotice string, command 1017. Because the string is
/// last, the ints sit at fixed positions right after the header.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_CG_SET_INFO_1017 : ProtocolBase
{
    public C2035_CG_SET_INFO_1017()
    {
    }

    public int iconId
    {
        get;
        set;
    }

    public int flagColor
    {
        get;
        set;
    }

    public string gangNotice
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.iconId = rnp.ReadInt();
        this.flagColor = rnp.ReadInt();
        this.gangNotice = rnp.ReadString();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1017);
        wnp.Write(this.iconId);
        wnp.Write(this.flagColor);
        wnp.Write(this.gangNotice);
    }
}

/// <summary>
/// Reply carrying status, then the same iconId, flagColor and gangNotice as the 1017 request.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_SET_INFO : ProtocolBase
{
    /// <summary>
    /// 20351018 = 2035 * 10000 + 1018.
    /// </summary>
    public const int CmdKey = 20351018;
    public C2035_GC_SET_INFO()
    {
    }

    public short status
    {
        get;
        set;
    }

    public int iconId
    {
        get;
        set;
    }

    public int flagColor
    {
        get;
        set;
    }

    public string gangNotice
    {
        get;
        set;
    }

    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.iconId = rnp.ReadInt();
        this.flagColor = rnp.ReadInt();
        this.gangNotice = rnp.ReadString();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1018);
        wnp.Write(this.status);
        wnp.Write(this.iconId);
        wnp.Write(this.flagColor);
        wnp.Write(this.gangNotice);
    }
}

/// <summary>
/// Request with no body, module 2035, command 1019.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_CG_GET_SHOP_1019 : ProtocolBase
{
    public C2035_CG_GET_SHOP_1019()
    {
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1019);
    }

}

/// <summary>
/// Reply with status and two int balances, followed by a short-count array of gangListGoods.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GET_SHOP : ProtocolBase
{
    public const int CmdKey = 20351020;
    public C2035_GC_GET_SHOP()
    {
    }

    public short status
    {
        get;
        set;
    }

    public int gangCoin
    {
        get;
        set;
    }

    public int crystal
    {
        get;
        set;
    }

    public gangListGoods[] goodsList
    {
        get;
        set;
    }

    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.gangCoin = rnp.ReadInt();
        this.crystal = rnp.ReadInt();
        // The goods count is read only after gangCoin and crystal, so those two ints must be
        // consumed first. A zero count gives an empty array, and a negative one throws on
        // allocation.
        int num = (int)rnp.ReadShort();
        this.goodsList = new gangListGoods[num];
        for (int i = 0; i < num; i++)
        {
            this.goodsList[i] = new gangListGoods();
            this.goodsList[i].Read(rnp);
        }
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1020);
        wnp.Write(this.status);
        wnp.Write(this.gangCoin);
        wnp.Write(this.crystal);
        // A null goodsList is sent as count 0, and the length must fit in a short for Read to
        // rebuild it.
        int num = (this.goodsList == null) ? 0 : this.goodsList.Length;
        wnp.Write((short)num);
        for (int i = 0; i < num; i++)
        {
            this.goodsList[i].Write(wnp);
        }
    }
}

/// <summary>
/// Request with a single shopId, command 1021. The id is a short, not an int.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_CG_GANG_BUY_1021 : ProtocolBase
{
    public C2035_CG_GANG_BUY_1021()
    {
    }

    public short shopId
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        // shopId is read with ReadShort to match the short Write below. Changing the property to
        // int means changing both methods.
        this.shopId = rnp.ReadShort();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1021);
        wnp.Write(this.shopId);
    }
}

/// <summary>
/// Reply with status, a short shopId, then gangCoin and crystal as ints, in the same order the shop
/// listing uses for those two ints.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GANG_BUY : ProtocolBase
{
    public const int CmdKey = 20351022;
    public C2035_GC_GANG_BUY()
    {
    }

    public short status
    {
        get;
        set;
    }

    public short shopId
    {
        get;
        set;
    }

    public int gangCoin
    {
        get;
        set;
    }

    public int crystal
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.shopId = rnp.ReadShort();
        this.gangCoin = rnp.ReadInt();
        this.crystal = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1022);
        wnp.Write(this.status);
        wnp.Write(this.shopId);
        wnp.Write(this.gangCoin);
        wnp.Write(this.crystal);
    }
}

/// <summary>
/// Message carrying a status short and a gangName string, command 1024.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_PUSH_APPLYES : ProtocolBase
{
    public const int CmdKey = 20351024;
    public C2035_GC_PUSH_APPLYES()
    {
    }

    public short status
    {
        get;
        set;
    }

    public string gangName
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.gangName = rnp.ReadString();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1024);
        wnp.Write(this.status);
        wnp.Write(this.gangName);
    }
}

/// <summary>
/// Message with status, a long playerId, a one-byte job, a leaderName string and an int
/// leaderLevel, command 1026.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_PUSH_JOB : ProtocolBase
{
    public const int CmdKey = 20351026;
    public C2035_GC_PUSH_JOB()
    {
    }

    public short status
    {
        get;
        set;
    }

    public long playerId
    {
        get;
        set;
    }

    public byte job
    {
        get;
        set;
    }

    public string leaderName
    {
        get;
        set;
    }

    public int leaderLevel
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.playerId = rnp.ReadLong();
        this.job = rnp.ReadByte();
        this.leaderName = rnp.ReadString();
        // leaderLevel is an int here, while the level in C2035_GC_PUSH_NEW_MEMBER is a short. Each
        // class must read the width its own Write uses.
        this.leaderLevel = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1026);
        wnp.Write(this.status);
        wnp.Write(this.playerId);
        wnp.Write(this.job);
        wnp.Write(this.leaderName);
        wnp.Write(this.leaderLevel);
    }
}

/// <summary>
/// Message with status and a long playerId, command 1028.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_PUSH_KICK : ProtocolBase
{
    public const int CmdKey = 20351028;
    public C2035_GC_PUSH_KICK()
    {
    }

    public short status
    {
        get;
        set;
    }

    public long playerId
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.playerId = rnp.ReadLong();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1028);
        wnp.Write(this.status);
        wnp.Write(this.playerId);
    }
}

/// <summary>
/// Message with eleven fields after the header, describing one player record, command 1030.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_PUSH_NEW_MEMBER : ProtocolBase
{
    public const int CmdKey = 20351030;
    public C2035_GC_PUSH_NEW_MEMBER()
    {
    }

    public short status
    {
        get;
        set;
    }

    public long playerId
    {
        get;
        set;
    }

    /// <summary>
    /// level travels as a short, while vipLevel further down travels as an int.
    /// </summary>
    public short level
    {
        get;
        set;
    }

    public string name
    {
        get;
        set;
    }

    public int sword
    {
        get;
        set;
    }

    public byte job
    {
        get;
        set;
    }

    public int iconId
    {
        get;
        set;
    }

    public int vipLevel
    {
        get;
        set;
    }

    public byte isOnline
    {
        get;
        set;
    }

    /// <summary>
    /// outTime and joinTime are ints here, whereas dismissTime in other classes is a long.
    /// </summary>
    public int outTime
    {
        get;
        set;
    }

    public int joinTime
    {
        get;
        set;
    }
    /// <summary>
    /// The string name sits between fixed-width fields, so a mismatch in its encoding would shift
    /// sword and everything after it.
    /// </summary>
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.playerId = rnp.ReadLong();
        this.level = rnp.ReadShort();
        this.name = rnp.ReadString();
        this.sword = rnp.ReadInt();
        this.job = rnp.ReadByte();
        this.iconId = rnp.ReadInt();
        this.vipLevel = rnp.ReadInt();
        this.isOnline = rnp.ReadByte();
        this.outTime = rnp.ReadInt();
        this.joinTime = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1030);
        wnp.Write(this.status);
        wnp.Write(this.playerId);
        wnp.Write(this.level);
        wnp.Write(this.name);
        wnp.Write(this.sword);
        wnp.Write(this.job);
        wnp.Write(this.iconId);
        wnp.Write(this.vipLevel);
        wnp.Write(this.isOnline);
        wnp.Write(this.outTime);
        wnp.Write(this.joinTime);
    }
}

/// <summary>
/// Same wire layout as C2035_GC_SET_INFO (status, two ints, a string) under command 1032. gangColor
/// occupies the slot SET_INFO calls flagColor.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_PUSH_GANG_INFO : ProtocolBase
{
    public const int CmdKey = 20351032;
    public C2035_GC_PUSH_GANG_INFO()
    {
    }

    public short status
    {
        get;
        set;
    }

    public int iconId
    {
        get;
        set;
    }

    public int gangColor
    {
        get;
        set;
    }

    public string gangNotice
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.iconId = rnp.ReadInt();
        this.gangColor = rnp.ReadInt();
        this.gangNotice = rnp.ReadString();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1032);
        wnp.Write(this.status);
        wnp.Write(this.iconId);
        wnp.Write(this.gangColor);
        wnp.Write(this.gangNotice);
    }
}

/// <summary>
/// Request carrying a single searchInfo string, command 1033.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_CG_GANG_SEARCH_1033 : ProtocolBase
{
    public C2035_CG_GANG_SEARCH_1033()
    {
    }

    public string searchInfo
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.searchInfo = rnp.ReadString();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1033);
        wnp.Write(this.searchInfo);
    }
}

/// <summary>
/// Reply whose body is laid out exactly like C2035_GC_GET_GANG_LIST (status, short count, listGang
/// records) under command 1034.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GANG_SEARCH : ProtocolBase
{
    public const int CmdKey = 20351034;
    public C2035_GC_GANG_SEARCH()
    {
    }

    public short status
    {
        get;
        set;
    }

    public listGang[] gangList
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        // Same count rules as the other lists: zero gives an empty array, and a negative count
        // throws on allocation.
        int num = (int)rnp.ReadShort();
        this.gangList = new listGang[num];
        for (int i = 0; i < num; i++)
        {
            this.gangList[i] = new listGang();
            this.gangList[i].Read(rnp);
        }
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1034);
        wnp.Write(this.status);
        // A null gangList is sent as count 0, and more than 32767 entries cannot be represented in
        // the short count.
        int num = (this.gangList == null) ? 0 : this.gangList.Length;
        wnp.Write((short)num);
        for (int i = 0; i < num; i++)
        {
            this.gangList[i].Write(wnp);
        }
    }
}

/// <summary>
/// Message carrying only a status short, command 1036.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_PUSH_NEW_APPLY : ProtocolBase
{
    public const int CmdKey = 20351036;
    public C2035_GC_PUSH_NEW_APPLY()
    {
    }

    public short status
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1036);
        wnp.Write(this.status);
    }
}

/// <summary>
/// Message with status, a long playerId and a one-byte isOnline, command 1038.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_PUSH_ONLINE : ProtocolBase
{
    public const int CmdKey = 20351038;
    public C2035_GC_PUSH_ONLINE()
    {
    }

    public short status
    {
        get;
        set;
    }

    public long playerId
    {
        get;
        set;
    }

    public byte isOnline
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.playerId = rnp.ReadLong();
        this.isOnline = rnp.ReadByte();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1038);
        wnp.Write(this.status);
        wnp.Write(this.playerId);
        wnp.Write(this.isOnline);
    }
}

/// <summary>
/// Request with no body, module 2035, command 1039.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_CG_GANG_DISMISS_1039 : ProtocolBase
{
    public C2035_CG_GANG_DISMISS_1039()
    {
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1039);
    }
}

/// <summary>
/// Reply carrying status, then dismissTime as a long, the same width C2035_GC_GET_GANG uses for its
/// dismissTime.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C2035_GC_GANG_DISMISS : ProtocolBase
{
    /// <summary>
    /// 20351040 = 2035 * 10000 + 1040, the highest command number among these classes.
    /// </summary>
    public const int CmdKey = 20351040;
    public C2035_GC_GANG_DISMISS()
    {
    }

    public short status
    {
        get;
        set;
    }

    public long dismissTime
    {
        get;
        set;
    }
    [DoNotToLuaAttribute]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.dismissTime = rnp.ReadLong();
    }

    [DoNotToLuaAttribute]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2035);
        wnp.Write((short)1040);
        wnp.Write(this.status);
        wnp.Write(this.dismissTime);
    }
}

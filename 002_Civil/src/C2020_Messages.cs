// Module 2020 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// A request whose body is only id, written as an int after the header. Unlike the GC replies
/// further down, it declares no CmdKey, so command 1007 appears only in the literal that Write puts
/// in the header.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2020_CG_PUB_BUY_WINE_1007 : ProtocolBase
{
	public int id { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// Read discards the two header shorts, module then command, without checking them. The
		// caller must already have routed the packet to this class, and the body fields start
		// right after them.
		rnp.ReadShort();
		rnp.ReadShort();
		id = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		// Both header values are cast to short so the short overload of Write is chosen rather
		// than the int one that Write(id) uses. That keeps the header to the two shorts that
		// Read's two ReadShort calls consume.
		wnp.Write((short)2020);
		wnp.Write((short)1007);
		wnp.Write(id);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2020_CG_PUB_DRINK_1003 : ProtocolBase
{
	public byte type { get; set; }
	public byte free { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// type and free are single bytes, so each holds 0 to 255. Read must take them in the same
		// order that Write sends them, type before free.
		type = rnp.ReadByte();
		free = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2020);
		wnp.Write((short)1003);
		wnp.Write(type);
		wnp.Write(free);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2020_CG_PUB_EXCHARGE_1005 : ProtocolBase
{
	public int goodsId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		goodsId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2020);
		wnp.Write((short)1005);
		wnp.Write(goodsId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2020_CG_PUB_FREE_DRINK_1001 : ProtocolBase
{
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		// The free-drink request has no body: the two header shorts are the whole message.
		wnp.Write((short)2020);
		wnp.Write((short)1001);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2020_GC_PUB_BUY_WINE : ProtocolBase
{
	/// <summary>
	/// 2020 * 10000 + 1008 = 20201008, the same pair that Write puts in the header. If the command
	/// literal changes, this key must change with it.
	/// </summary>
	public const int CmdKey = 20201008;

	public short status { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// status is the only body field and is handed to callers as the raw short that was read.
		status = rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2020);
		wnp.Write((short)1008);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2020_GC_PUB_DRINK : ProtocolBase
{
	public const int CmdKey = 20201004;

	public short status { get; set; }
	public listAddItemCard[] cardAddList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// The list count travels as a short ahead of the entries. A count of zero gives an empty
		// array, and a negative count makes the array allocation throw before any entry is read.
		int cardAddListCount = rnp.ReadShort();
		cardAddList = new listAddItemCard[cardAddListCount];
		for (int i = 0; i < cardAddListCount; i++)
		{
			// Each entry is created first and then reads its own fields from the same packet, so
			// entries are parsed one after another in wire order.
			cardAddList[i] = new listAddItemCard();
			cardAddList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2020);
		wnp.Write((short)1004);
		wnp.Write(status);
		// A null cardAddList is written as count 0, so after a round trip through Read the
		// receiver gets an empty array instead of null.
		int cardAddListCount = cardAddList == null ? 0 : cardAddList.Length;
		// The count is narrowed to a short, so the list may hold at most 32767 entries for Read to
		// rebuild it.
		wnp.Write((short)cardAddListCount);
		for (int i = 0; i < cardAddListCount; i++)
		{
			// Each entry must be non-null, because its own Write is called directly.
			cardAddList[i].Write(wnp);
		}
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2020_GC_PUB_EXCHARGE : ProtocolBase
{
	public const int CmdKey = 20201006;

	public short status { get; set; }
	public int capCount { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		capCount = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2020);
		wnp.Write((short)1006);
		wnp.Write(status);
		wnp.Write(capCount);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2020_GC_PUB_FREE_DRINK : ProtocolBase
{
	public const int CmdKey = 20201002;

	public short status { get; set; }
	public long diamondTime { get; set; }
	public long goldTime { get; set; }
	public int leftDiamondCount { get; set; }
	public int diamondCount { get; set; }
	public int goldCount { get; set; }
	public int cupCount { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// The two times are longs and the four counters are ints, handled in exactly this order.
		// Read and Write must keep the same sequence, or every later field is taken from the wrong
		// bytes.
		diamondTime = rnp.ReadLong();
		goldTime = rnp.ReadLong();
		leftDiamondCount = rnp.ReadInt();
		diamondCount = rnp.ReadInt();
		goldCount = rnp.ReadInt();
		cupCount = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2020);
		wnp.Write((short)1002);
		wnp.Write(status);
		wnp.Write(diamondTime);
		wnp.Write(goldTime);
		wnp.Write(leftDiamondCount);
		wnp.Write(diamondCount);
		wnp.Write(goldCount);
		wnp.Write(cupCount);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2020_GC_REMINDER : ProtocolBase
{
	/// <summary>
	/// A reply with no body: only the header shorts 2020 and 1020 are carried, and they combine to
	/// the key 20201020.
	/// </summary>
	public const int CmdKey = 20201020;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2020);
		wnp.Write((short)1020);
	}
}

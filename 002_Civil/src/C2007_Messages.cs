// Protocol messages of module 2007 that the game names and the first commit lacks; fields are those
// its callers use, read and written in one order after the (module, command) header.
using System.Reflection;
using Net.Package;

/// <summary>
/// Request classes here declare no CmdKey. Each one writes module 2007, its own command (6041 in
/// this case) and then the card model id as a single int.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_CG_CARD_BEGINNER_6041 : ProtocolBase
{
	public int cardModelId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		// Read must take fields in exactly the order Write puts them, because nothing on the wire
		// tags a field. One skipped or reordered read shifts every value after it.
		cardModelId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6041);
		wnp.Write(cardModelId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_CG_CARD_CONVERT_6049 : ProtocolBase
{
	public int cardModelId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		cardModelId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6049);
		wnp.Write(cardModelId);
	}
}

/// <summary>
/// The body is int cardModelId, then int itemId, then byte pos, in that order after the header.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_CG_CARD_EQUIP_6043 : ProtocolBase
{
	public int cardModelId { get; set; }
	public int itemId { get; set; }
	public byte pos { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		cardModelId = rnp.ReadInt();
		itemId = rnp.ReadInt();
		// pos is a byte, so only slot values from 0 to 255 can be carried, and it is read last to
		// match Write.
		pos = rnp.ReadByte();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6043);
		wnp.Write(cardModelId);
		wnp.Write(itemId);
		// Here itemId goes before pos. The C2007_GC_CARD_EQUIP layout puts pos before itemId, so
		// the two messages cannot be decoded with each other's field order.
		wnp.Write(pos);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_CG_CARD_FAST_ADVANCE_6057 : ProtocolBase
{
	public int cardModelId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		cardModelId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6057);
		wnp.Write(cardModelId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_CG_CARD_FAST_EQUIP_6059 : ProtocolBase
{
	public int cardModelId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		cardModelId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6059);
		wnp.Write(cardModelId);
	}
}

/// <summary>
/// This request is header only, command 6030 with no body. Most request commands in this file sit
/// one below a command used by a GC class here; for example, C2007_GC_CARD_INFO uses 6031.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_CG_CARD_INFO_6030 : ProtocolBase
{
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6030);
	}
}

/// <summary>
/// Unlike the other card requests, this body carries only an item id and no card model id.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_CG_CARD_ITEM_COMPOSE_6039 : ProtocolBase
{
	public int itemId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		itemId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6039);
		wnp.Write(itemId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_CG_CARD_REMOVE_RED_DOT_6051 : ProtocolBase
{
	public int cardModelId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		cardModelId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6051);
		wnp.Write(cardModelId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_CG_CARD_STAR_LEVEL_6037 : ProtocolBase
{
	public int cardModelId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		cardModelId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6037);
		wnp.Write(cardModelId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_CG_CARD_SWORD_6053 : ProtocolBase
{
	public int cardModelId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		cardModelId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6053);
		wnp.Write(cardModelId);
	}
}

/// <summary>
/// This request is header only: module 2007, command 6055, with no fields after it.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_CG_GET_STRATEGOS_ADD_6055 : ProtocolBase
{
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6055);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_GC_ADD_CARD : ProtocolBase
{
	/// <summary>
	/// The key works out as 2007 * 10000 + 6036 = 20076036, which matches the header that Write
	/// emits.
	/// </summary>
	public const int CmdKey = 20076036;
	public short status { get; set; }
	public int source { get; set; }
	public listCard[] cardList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		source = rnp.ReadInt();
		// The list length comes as a 16-bit short just before its entries. Each listCard then
		// reads its own fields from the same reader, so an entry that reads too much or too little
		// misaligns every entry after it.
		int cardListCount = rnp.ReadShort();
		// Read always leaves cardList non-null. A count of zero gives an empty array, not null.
		cardList = new listCard[cardListCount];
		for (int i = 0; i < cardListCount; i++)
		{
			cardList[i] = new listCard();
			cardList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6036);
		wnp.Write(status);
		wnp.Write(source);
		// A null cardList is sent as count 0, so after a write and read it comes back as an empty
		// array rather than null.
		int cardListCount = cardList == null ? 0 : cardList.Length;
		// The cast keeps only 16 bits, so at most 32767 entries go out correctly. A length of
		// 32768 would be written as -32768, and Read would then fail when it creates an array of
		// negative size.
		wnp.Write((short)cardListCount);
		for (int i = 0; i < cardListCount; i++)
			cardList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_GC_CARD_BEGINNER : ProtocolBase
{
	/// <summary>
	/// The key is 2007 * 10000 + 6042. Seven scalar fields come before the attribute list, which is
	/// the only variable-length part.
	/// </summary>
	public const int CmdKey = 20076042;
	public short status { get; set; }
	public int cardModelId { get; set; }
	public byte cardQuality { get; set; }
	public int grade { get; set; }
	public byte cardMark { get; set; }
	public byte lastQuality { get; set; }
	public int lastGrade { get; set; }
	public listAttr[] attrList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		cardModelId = rnp.ReadInt();
		cardQuality = rnp.ReadByte();
		grade = rnp.ReadInt();
		cardMark = rnp.ReadByte();
		// lastQuality and lastGrade follow cardMark on the wire. Swapping them with quality and
		// grade would still parse, but every value would come out wrong.
		lastQuality = rnp.ReadByte();
		lastGrade = rnp.ReadInt();
		// The attribute list uses the same pattern as the card lists: a short count, then each
		// listAttr reads itself in sequence.
		int attrListCount = rnp.ReadShort();
		attrList = new listAttr[attrListCount];
		for (int i = 0; i < attrListCount; i++)
		{
			attrList[i] = new listAttr();
			attrList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6042);
		wnp.Write(status);
		wnp.Write(cardModelId);
		wnp.Write(cardQuality);
		wnp.Write(grade);
		wnp.Write(cardMark);
		wnp.Write(lastQuality);
		wnp.Write(lastGrade);
		int attrListCount = attrList == null ? 0 : attrList.Length;
		wnp.Write((short)attrListCount);
		for (int i = 0; i < attrListCount; i++)
			attrList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_GC_CARD_CONVERT : ProtocolBase
{
	/// <summary>
	/// This message has twelve scalar fields, then two lists: equipList first, then attrList.
	/// </summary>
	public const int CmdKey = 20076050;
	public short status { get; set; }
	public int cardModelId { get; set; }
	public short cardStar { get; set; }
	public byte cardQuality { get; set; }
	public int grade { get; set; }
	public int cardSword { get; set; }
	public byte cardAcquire { get; set; }
	public byte cardMark { get; set; }
	public byte cardRedHot { get; set; }
	public short convertNum { get; set; }
	public short cardItemNum { get; set; }
	public short risingStarNum { get; set; }
	public listEquip[] equipList { get; set; }
	public listAttr[] attrList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		cardModelId = rnp.ReadInt();
		cardStar = rnp.ReadShort();
		cardQuality = rnp.ReadByte();
		grade = rnp.ReadInt();
		cardSword = rnp.ReadInt();
		cardAcquire = rnp.ReadByte();
		cardMark = rnp.ReadByte();
		cardRedHot = rnp.ReadByte();
		convertNum = rnp.ReadShort();
		cardItemNum = rnp.ReadShort();
		risingStarNum = rnp.ReadShort();
		// Each list carries its own count just before its entries, so the attrList count is
		// reached only after every equipList entry has been consumed.
		int equipListCount = rnp.ReadShort();
		equipList = new listEquip[equipListCount];
		for (int i = 0; i < equipListCount; i++)
		{
			equipList[i] = new listEquip();
			equipList[i].Read(rnp);
		}
		int attrListCount = rnp.ReadShort();
		attrList = new listAttr[attrListCount];
		for (int i = 0; i < attrListCount; i++)
		{
			attrList[i] = new listAttr();
			attrList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6050);
		wnp.Write(status);
		wnp.Write(cardModelId);
		wnp.Write(cardStar);
		wnp.Write(cardQuality);
		wnp.Write(grade);
		wnp.Write(cardSword);
		wnp.Write(cardAcquire);
		wnp.Write(cardMark);
		wnp.Write(cardRedHot);
		wnp.Write(convertNum);
		wnp.Write(cardItemNum);
		wnp.Write(risingStarNum);
		// The two lists are counted on their own. Either may be null and is then sent as zero
		// entries, while the other list is still written in full.
		int equipListCount = equipList == null ? 0 : equipList.Length;
		wnp.Write((short)equipListCount);
		for (int i = 0; i < equipListCount; i++)
			equipList[i].Write(wnp);
		int attrListCount = attrList == null ? 0 : attrList.Length;
		wnp.Write((short)attrListCount);
		for (int i = 0; i < attrListCount; i++)
			attrList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_GC_CARD_EQUIP : ProtocolBase
{
	/// <summary>
	/// The key is 2007 * 10000 + 6044. Note that pos comes before itemId here, the reverse of the
	/// C2007_CG_CARD_EQUIP_6043 body.
	/// </summary>
	public const int CmdKey = 20076044;
	public short status { get; set; }
	public int cardModelId { get; set; }
	public byte pos { get; set; }
	public int itemId { get; set; }
	public byte cardMark { get; set; }
	public listAttr[] attrList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		cardModelId = rnp.ReadInt();
		pos = rnp.ReadByte();
		itemId = rnp.ReadInt();
		// cardMark closes the fixed part, and the attribute list count follows right after it.
		cardMark = rnp.ReadByte();
		int attrListCount = rnp.ReadShort();
		attrList = new listAttr[attrListCount];
		for (int i = 0; i < attrListCount; i++)
		{
			attrList[i] = new listAttr();
			attrList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6044);
		wnp.Write(status);
		wnp.Write(cardModelId);
		wnp.Write(pos);
		wnp.Write(itemId);
		wnp.Write(cardMark);
		int attrListCount = attrList == null ? 0 : attrList.Length;
		wnp.Write((short)attrListCount);
		for (int i = 0; i < attrListCount; i++)
			attrList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_GC_CARD_FAST_EQUIP : ProtocolBase
{
	/// <summary>
	/// The layout is status and cardModelId, then the same two-list tail as C2007_GC_CARD_CONVERT,
	/// with equipment entries before attributes.
	/// </summary>
	public const int CmdKey = 20076060;
	public short status { get; set; }
	public int cardModelId { get; set; }
	public listEquip[] equipList { get; set; }
	public listAttr[] attrList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		cardModelId = rnp.ReadInt();
		int equipListCount = rnp.ReadShort();
		equipList = new listEquip[equipListCount];
		for (int i = 0; i < equipListCount; i++)
		{
			equipList[i] = new listEquip();
			equipList[i].Read(rnp);
		}
		int attrListCount = rnp.ReadShort();
		attrList = new listAttr[attrListCount];
		for (int i = 0; i < attrListCount; i++)
		{
			attrList[i] = new listAttr();
			attrList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6060);
		wnp.Write(status);
		wnp.Write(cardModelId);
		// The null-to-zero rule applies to each list separately, and each count is cast to short,
		// so each list must stay below 32768 entries.
		int equipListCount = equipList == null ? 0 : equipList.Length;
		wnp.Write((short)equipListCount);
		for (int i = 0; i < equipListCount; i++)
			equipList[i].Write(wnp);
		int attrListCount = attrList == null ? 0 : attrList.Length;
		wnp.Write((short)attrListCount);
		for (int i = 0; i < attrListCount; i++)
			attrList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_GC_CARD_INFO : ProtocolBase
{
	/// <summary>
	/// The body is status, then the card list in the same listCard form used by C2007_GC_ADD_CARD,
	/// but with no source int in between.
	/// </summary>
	public const int CmdKey = 20076031;
	public short status { get; set; }
	public listCard[] cardList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		int cardListCount = rnp.ReadShort();
		cardList = new listCard[cardListCount];
		for (int i = 0; i < cardListCount; i++)
		{
			cardList[i] = new listCard();
			cardList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6031);
		wnp.Write(status);
		int cardListCount = cardList == null ? 0 : cardList.Length;
		wnp.Write((short)cardListCount);
		for (int i = 0; i < cardListCount; i++)
			cardList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_GC_CARD_ITEM_COMPOSE : ProtocolBase
{
	/// <summary>
	/// The body is a flat pair: a status short followed by the item id, with no lists.
	/// </summary>
	public const int CmdKey = 20076040;
	public short status { get; set; }
	public int itemId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		itemId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6040);
		wnp.Write(status);
		wnp.Write(itemId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_GC_CARD_REMOVE_RED_DOT : ProtocolBase
{
	/// <summary>
	/// The body is a status short followed by the card model id, both read back in the same order.
	/// </summary>
	public const int CmdKey = 20076052;
	public short status { get; set; }
	public int cardModelId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		cardModelId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6052);
		wnp.Write(status);
		wnp.Write(cardModelId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_GC_CARD_STAR_LEVEL : ProtocolBase
{
	/// <summary>
	/// The key is 2007 * 10000 + 6038. cardStar, cardMark, cardItemNum and risingStarNum keep the
	/// same relative order they have in C2007_GC_CARD_CONVERT, with the attribute list last.
	/// </summary>
	public const int CmdKey = 20076038;
	public short status { get; set; }
	public int cardModelId { get; set; }
	public short cardStar { get; set; }
	public byte cardMark { get; set; }
	public short cardItemNum { get; set; }
	public short risingStarNum { get; set; }
	public listAttr[] attrList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		cardModelId = rnp.ReadInt();
		cardStar = rnp.ReadShort();
		cardMark = rnp.ReadByte();
		cardItemNum = rnp.ReadShort();
		// risingStarNum must be read after cardItemNum. Both are shorts, so swapping them would go
		// unnoticed while the values land in the wrong properties.
		risingStarNum = rnp.ReadShort();
		int attrListCount = rnp.ReadShort();
		attrList = new listAttr[attrListCount];
		for (int i = 0; i < attrListCount; i++)
		{
			attrList[i] = new listAttr();
			attrList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6038);
		wnp.Write(status);
		wnp.Write(cardModelId);
		wnp.Write(cardStar);
		wnp.Write(cardMark);
		wnp.Write(cardItemNum);
		wnp.Write(risingStarNum);
		int attrListCount = attrList == null ? 0 : attrList.Length;
		wnp.Write((short)attrListCount);
		for (int i = 0; i < attrListCount; i++)
			attrList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_GC_CARD_SWORD : ProtocolBase
{
	/// <summary>
	/// sword is a 32-bit int, the same width as cardSword in C2007_GC_CARD_CONVERT.
	/// </summary>
	public const int CmdKey = 20076054;
	public short status { get; set; }
	public int cardModelId { get; set; }
	public int sword { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		cardModelId = rnp.ReadInt();
		sword = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6054);
		wnp.Write(status);
		wnp.Write(cardModelId);
		wnp.Write(sword);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2007_GC_GET_STRATEGOS_ADD : ProtocolBase
{
	/// <summary>
	/// The body is only a status short after the header for command 6056.
	/// </summary>
	public const int CmdKey = 20076056;
	public short status { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2007); wnp.Write((short)6056);
		wnp.Write(status);
	}
}

// Module 2023 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix. The bag's pushes carry
// its items as the first commit's listBackpack rows (the whole bag, or the items added), or one
// item's id with its new count.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2023_GC_ADD_ITEM : ProtocolBase
{
	/// <summary>
	/// 2023 * 10000 + 1004 = 20231004, the pair written at the start of Write.
	/// </summary>
	public const int CmdKey = 20231004;
	public listBackpack[] backpackList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// The short count is used directly as the array length. Zero yields an empty array, and a
		// negative value throws while the array is created.
		backpackList = new listBackpack[rnp.ReadShort()];
		// Looping on backpackList.Length ties the number of entries parsed to the count just read,
		// and each entry continues from where the previous one stopped.
		for (int i = 0; i < backpackList.Length; i++)
		{
			backpackList[i] = new listBackpack();
			backpackList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2023);
		wnp.Write((short)1004);
		// A null backpackList goes out as count 0. Otherwise each entry appends its own fields
		// after the count, and the list must fit in a short, at most 32767 rows.
		int count = backpackList == null ? 0 : backpackList.Length;
		wnp.Write((short)count);
		for (int i = 0; i < count; i++)
			backpackList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2023_GC_CONTAINER : ProtocolBase
{
	/// <summary>
	/// This has the same body as C2023_GC_ADD_ITEM, a short count then listBackpack entries. Only
	/// the command differs: 1002, giving the key 20231002.
	/// </summary>
	public const int CmdKey = 20231002;
	public listBackpack[] backpackList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		backpackList = new listBackpack[rnp.ReadShort()];
		for (int i = 0; i < backpackList.Length; i++)
		{
			backpackList[i] = new listBackpack();
			backpackList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2023);
		wnp.Write((short)1002);
		int count = backpackList == null ? 0 : backpackList.Length;
		wnp.Write((short)count);
		for (int i = 0; i < count; i++)
			backpackList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2023_GC_REMOVE_ITEM : ProtocolBase
{
	public const int CmdKey = 20231005;
	/// <summary>
	/// itemId is an int here, while the sell and use requests below send itemId as a long. Each
	/// side must read the width the other writes.
	/// </summary>
	public int itemId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		itemId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2023);
		wnp.Write((short)1005);
		wnp.Write(itemId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2023_GC_SELL : ProtocolBase
{
	public const int CmdKey = 20231009;
	/// <summary>
	/// status is the only body field and is read straight after the header.
	/// </summary>
	public short status { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2023);
		wnp.Write((short)1009);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2023_GC_UPDATE_ITEM_NUMB : ProtocolBase
{
	public const int CmdKey = 20231003;
	public int itemId { get; set; }
	/// <summary>
	/// numb follows itemId as a second int, and Read takes them in that same order.
	/// </summary>
	public int numb { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		itemId = rnp.ReadInt();
		numb = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2023);
		wnp.Write((short)1003);
		wnp.Write(itemId);
		wnp.Write(numb);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2023_GC_USE : ProtocolBase
{
	public const int CmdKey = 20231011;
	public short status { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2023);
		wnp.Write((short)1011);
		wnp.Write(status);
	}
}

/// <summary>Sells num of the bag's item itemId; answered by C2023_GC_SELL.</summary>
public class C2023_CG_SELL_1008 : ProtocolBase
{
	/// <summary>
	/// itemId goes out as a long and num as an int after it. An id taken from the int itemId of the
	/// bag pushes widens to a long without loss.
	/// </summary>
	public long itemId { get; set; }
	public int num { get; set; }

	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		itemId = rnp.ReadLong();
		num = rnp.ReadInt();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2023);
		wnp.Write((short)1008);
		wnp.Write(itemId);
		wnp.Write(num);
	}
}

/// <summary>Uses num of the bag's item itemId; answered by C2023_GC_USE.</summary>
public class C2023_CG_USE_1010 : ProtocolBase
{
	/// <summary>
	/// The layout matches C2023_CG_SELL_1008, a long itemId then an int num. Only the command in
	/// the header differs, 1010 instead of 1008.
	/// </summary>
	public long itemId { get; set; }
	public int num { get; set; }

	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		itemId = rnp.ReadLong();
		num = rnp.ReadInt();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2023);
		wnp.Write((short)1010);
		wnp.Write(itemId);
		wnp.Write(num);
	}
}

/*
 * Defines request and reply messages for protocol groups 2008, 2015 and 2080, each a ProtocolBase
 * subclass that turns its properties into packet bytes and parses them back. Write emits the group
 * number and then the command number as two shorts, followed by the properties in a fixed order.
 * Read consumes and discards those two shorts, then assigns the properties in the same order, so
 * any change to one method must be mirrored in the other. Reply classes declare CmdKey as group
 * times 10000 plus command, and the request classes carry their command number in their class name
 * instead. Arrays travel as a short count followed by each element's own Read or Write.
 */
using ExitGames.Client.Photon;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2008_CG_STRATEGOS_MAIN_6011 : Net.Package.ProtocolBase
{
	public C2008_CG_STRATEGOS_MAIN_6011()
	{
	}

	public int main_strategos { get; set; }
	public int battleHandlerId { get; set; }
	/// <summary>
	/// Both header shorts are read and thrown away without being checked, so the caller must
	/// already have chosen this class for the packet. The fields are then read in exactly the order
	/// Write puts them.
	/// </summary>
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.main_strategos = rnp.ReadInt();
		this.battleHandlerId = rnp.ReadInt();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		// The header has to come first because every Read in this group skips exactly two shorts
		// before it touches any field.
		wnp.Write((short)2008);
		wnp.Write((short)6011);
		wnp.Write(this.main_strategos);
		wnp.Write(this.battleHandlerId);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2008_GC_STRATEGOS_MAIN : Net.Package.ProtocolBase
{
	public C2008_GC_STRATEGOS_MAIN()
	{
	}
	/// <summary>
	/// CmdKey packs the header into one int: 2008 * 10000 + 6012 = 20086012, matching the two
	/// shorts that Write emits.
	/// </summary>
	public const int CmdKey = 20086012;
	public short status { get; set; }
	public int main_strategos { get; set; }
	public int battleHandlerId { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// In every reply class here, status is the first value after the header, and it comes
		// before any payload field.
		this.status = rnp.ReadShort();
		this.main_strategos = rnp.ReadInt();
		this.battleHandlerId = rnp.ReadInt();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2008);
		wnp.Write((short)6012);
		wnp.Write(this.status);
		wnp.Write(this.main_strategos);
		wnp.Write(this.battleHandlerId);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2008_CG_STRATEGOS_UPGRADE_LEVEL_ITEM_6013 : Net.Package.ProtocolBase
{
	public C2008_CG_STRATEGOS_UPGRADE_LEVEL_ITEM_6013()
	{
	}

	public int modelId { get; set; }
	public byte type { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.modelId = rnp.ReadInt();
		// The property's C# type picks both ReadByte here and the byte overload of Write. Changing
		// a property's type changes the wire layout on both sides.
		this.type = rnp.ReadByte();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2008);
		wnp.Write((short)6013);
		wnp.Write(this.modelId);
		wnp.Write(this.type);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2008_GC_STRATEGOS_UPGRADE_LEVEL_ITEM : Net.Package.ProtocolBase
{
	public C2008_GC_STRATEGOS_UPGRADE_LEVEL_ITEM()
	{
	}
	/// <summary>
	/// 2008 * 10000 + 6014 = 20086014, the packed form of this class's header.
	/// </summary>
	public const int CmdKey = 20086014;
	public short status { get; set; }
	public int modelId { get; set; }
	public byte promptType { get; set; }
	public byte level { get; set; }
	public int exp { get; set; }
	public int levelUpExp { get; set; }
	public listAttr[] attrList { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.modelId = rnp.ReadInt();
		this.promptType = rnp.ReadByte();
		this.level = rnp.ReadByte();
		this.exp = rnp.ReadInt();
		this.levelUpExp = rnp.ReadInt();
		// The element count is read as a short and used directly as the array size. A count of 0
		// yields an empty array that is not null, and a negative count makes the array creation
		// throw OverflowException.
		this.attrList = new listAttr[rnp.ReadShort()];
		for(int i = 0; i < this.attrList.Length; i++)
		{
			// Each element is created and then reads its own fields from the current stream
			// position. Anything read after the list depends on listAttr.Read consuming exactly
			// what listAttr.Write produced.
			this.attrList[i] = new listAttr();
			this.attrList[i].Read(rnp);
		}

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2008);
		wnp.Write((short)6014);
		wnp.Write(this.status);
		wnp.Write(this.modelId);
		wnp.Write(this.promptType);
		wnp.Write(this.level);
		wnp.Write(this.exp);
		wnp.Write(this.levelUpExp);
		// A null attrList is sent as zero elements, so the receiver gets an empty array rather
		// than null.
		int count3 = this.attrList == null ? 0 : this.attrList.Length;
		// The length is narrowed to a short on the wire, so only arrays whose length fits in a
		// short round-trip unchanged through Read.
		wnp.Write((short)count3);
		for(int i = 0; i < count3; i++)
		{
			this.attrList[i].Write(wnp);
		}
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2008_CG_STRATEGOS_EQUIP_6017 : Net.Package.ProtocolBase
{
	public C2008_CG_STRATEGOS_EQUIP_6017()
	{
	}

	public int modelId { get; set; }
	public int itemId { get; set; }
	public int changModelId { get; set; }
	public byte pos { get; set; }
	public byte type { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.modelId = rnp.ReadInt();
		this.itemId = rnp.ReadInt();
		this.changModelId = rnp.ReadInt();
		// Read takes pos and type as single bytes after the three ints, in the same order that
		// Write sends them.
		this.pos = rnp.ReadByte();
		this.type = rnp.ReadByte();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2008);
		wnp.Write((short)6017);
		wnp.Write(this.modelId);
		wnp.Write(this.itemId);
		wnp.Write(this.changModelId);
		wnp.Write(this.pos);
		wnp.Write(this.type);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2008_GC_STRATEGOS_EQUIP : Net.Package.ProtocolBase
{
	public C2008_GC_STRATEGOS_EQUIP()
	{
	}
	/// <summary>
	/// 2008 * 10000 + 6018 = 20086018.
	/// </summary>
	public const int CmdKey = 20086018;
	public short status { get; set; }
	public int modelId { get; set; }
	public int itemId { get; set; }
	public int itemModelId { get; set; }
	public byte quality { get; set; }
	public int sword { get; set; }
	public byte pos { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.modelId = rnp.ReadInt();
		this.itemId = rnp.ReadInt();
		this.itemModelId = rnp.ReadInt();
		this.quality = rnp.ReadByte();
		// The int sword sits between the byte quality and the byte pos, so those three fields must
		// keep this order in both methods.
		this.sword = rnp.ReadInt();
		this.pos = rnp.ReadByte();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2008);
		wnp.Write((short)6018);
		wnp.Write(this.status);
		wnp.Write(this.modelId);
		wnp.Write(this.itemId);
		wnp.Write(this.itemModelId);
		wnp.Write(this.quality);
		wnp.Write(this.sword);
		wnp.Write(this.pos);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2008_CG_EMBATTLE_UPDATE_6019 : Net.Package.ProtocolBase
{
	public C2008_CG_EMBATTLE_UPDATE_6019()
	{
	}

	public int modelId { get; set; }
	public listCardModelId[] cardModelIdList { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.modelId = rnp.ReadInt();
		// The list follows straight after modelId. An empty list on the wire still produces a
		// non-null, zero-length array.
		this.cardModelIdList = new listCardModelId[rnp.ReadShort()];
		for(int i = 0; i < this.cardModelIdList.Length; i++)
		{
			this.cardModelIdList[i] = new listCardModelId();
			this.cardModelIdList[i].Read(rnp);
		}

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2008);
		wnp.Write((short)6019);
		wnp.Write(this.modelId);
		// A null cardModelIdList is written as a count of 0, matching what Read turns back into an
		// empty array.
		int count3 = this.cardModelIdList == null ? 0 : this.cardModelIdList.Length;
		wnp.Write((short)count3);
		for(int i = 0; i < count3; i++)
		{
			this.cardModelIdList[i].Write(wnp);
		}
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2008_GC_EMBATTLE_UPDATE : Net.Package.ProtocolBase
{
	public C2008_GC_EMBATTLE_UPDATE()
	{
	}
	public const int CmdKey = 20086020;
	public short status { get; set; }
	public int modelId { get; set; }
	public int synthesisSword { get; set; }
	public listCardModelId[] cardModelIdList { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.modelId = rnp.ReadInt();
		// synthesisSword lies between modelId and the list count, so Read and Write must keep it
		// in that slot.
		this.synthesisSword = rnp.ReadInt();
		this.cardModelIdList = new listCardModelId[rnp.ReadShort()];
		for(int i = 0; i < this.cardModelIdList.Length; i++)
		{
			this.cardModelIdList[i] = new listCardModelId();
			this.cardModelIdList[i].Read(rnp);
		}

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2008);
		wnp.Write((short)6020);
		wnp.Write(this.status);
		wnp.Write(this.modelId);
		wnp.Write(this.synthesisSword);
		// This list follows the same rule as the other lists: a null array becomes a zero count,
		// and elements are written in array order.
		int count4 = this.cardModelIdList == null ? 0 : this.cardModelIdList.Length;
		wnp.Write((short)count4);
		for(int i = 0; i < count4; i++)
		{
			this.cardModelIdList[i].Write(wnp);
		}
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2008_CG_STRATEGOS_EQUIP_UNINSTALL_6021 : Net.Package.ProtocolBase
{
	public C2008_CG_STRATEGOS_EQUIP_UNINSTALL_6021()
	{
	}

	public int modelId { get; set; }
	public byte pos { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.modelId = rnp.ReadInt();
		// The request carries only modelId and pos. The reply class echoes both after its status.
		this.pos = rnp.ReadByte();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2008);
		wnp.Write((short)6021);
		wnp.Write(this.modelId);
		wnp.Write(this.pos);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2008_GC_STRATEGOS_EQUIP_UNINSTALL : Net.Package.ProtocolBase
{
	public C2008_GC_STRATEGOS_EQUIP_UNINSTALL()
	{
	}
	public const int CmdKey = 20086022;
	public short status { get; set; }
	public int modelId { get; set; }
	public byte pos { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.modelId = rnp.ReadInt();
		this.pos = rnp.ReadByte();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2008);
		wnp.Write((short)6022);
		wnp.Write(this.status);
		wnp.Write(this.modelId);
		wnp.Write(this.pos);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2008_CG_EQUIP_ADVANCED_6023 : Net.Package.ProtocolBase
{
	public C2008_CG_EQUIP_ADVANCED_6023()
	{
	}

	public int modelId { get; set; }
	public byte pos { get; set; }
	public int itemId { get; set; }
	public listItemModelId[] itemModelIdList { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.modelId = rnp.ReadInt();
		this.pos = rnp.ReadByte();
		this.itemId = rnp.ReadInt();
		// itemModelIdList is read only after the byte pos and the int itemId, so every element's
		// bytes start after those two fields.
		this.itemModelIdList = new listItemModelId[rnp.ReadShort()];
		for(int i = 0; i < this.itemModelIdList.Length; i++)
		{
			this.itemModelIdList[i] = new listItemModelId();
			this.itemModelIdList[i].Read(rnp);
		}

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2008);
		wnp.Write((short)6023);
		wnp.Write(this.modelId);
		wnp.Write(this.pos);
		wnp.Write(this.itemId);
		// A null itemModelIdList is sent as an empty list.
		int count3 = this.itemModelIdList == null ? 0 : this.itemModelIdList.Length;
		wnp.Write((short)count3);
		for(int i = 0; i < count3; i++)
		{
			this.itemModelIdList[i].Write(wnp);
		}
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2008_GC_EQUIP_ADVANCED : Net.Package.ProtocolBase
{
	public C2008_GC_EQUIP_ADVANCED()
	{
	}
	public const int CmdKey = 20086024;
	public short status { get; set; }
	public int modelId { get; set; }
	public byte pos { get; set; }
	public int itemId { get; set; }
	public int itemModelId { get; set; }
	/// <summary>
	/// level is an int in this reply but a byte in C2008_GC_STRATEGOS_UPGRADE_LEVEL_ITEM, so the
	/// two layouts cannot be swapped.
	/// </summary>
	public int level { get; set; }
	public int exp { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.modelId = rnp.ReadInt();
		this.pos = rnp.ReadByte();
		this.itemId = rnp.ReadInt();
		this.itemModelId = rnp.ReadInt();
		this.level = rnp.ReadInt();
		this.exp = rnp.ReadInt();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2008);
		wnp.Write((short)6024);
		wnp.Write(this.status);
		wnp.Write(this.modelId);
		wnp.Write(this.pos);
		wnp.Write(this.itemId);
		wnp.Write(this.itemModelId);
		wnp.Write(this.level);
		wnp.Write(this.exp);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2015_CG_TECH_JOIN_6701 : Net.Package.ProtocolBase
{
	public C2015_CG_TECH_JOIN_6701()
	{
	}

	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2015);
		wnp.Write((short)6701);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2015_GC_TECH_JOIN : Net.Package.ProtocolBase
{
	public C2015_GC_TECH_JOIN()
	{
	}
	/// <summary>
	/// 2015 * 10000 + 6702 = 20156702.
	/// </summary>
	public const int CmdKey = 20156702;
	public short status { get; set; }
	public listTech[] techList { get; set; }
	public byte recordType { get; set; }
	public long recordTechId { get; set; }
	public int resetGold { get; set; }
	public int skillPoint { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.status = rnp.ReadShort();
		// The tech list comes before the scalar fields here. recordType and everything after it
		// are correctly aligned only if each listTech.Read consumes exactly its element's bytes.
		this.techList = new listTech[rnp.ReadShort()];
		for(int i = 0; i < this.techList.Length; i++)
		{
			this.techList[i] = new listTech();
			this.techList[i].Read(rnp);
		}
		this.recordType = rnp.ReadByte();
		// recordTechId is a long, the same type the record and upgrade requests use for techId,
		// and ReadLong pairs with the long overload of Write.
		this.recordTechId = rnp.ReadLong();
		this.resetGold = rnp.ReadInt();
		this.skillPoint = rnp.ReadInt();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2015);
		wnp.Write((short)6702);
		wnp.Write(this.status);
		int count3 = this.techList == null ? 0 : this.techList.Length;
		wnp.Write((short)count3);
		for(int i = 0; i < count3; i++)
		{
			this.techList[i].Write(wnp);
		}
		// recordType is written after the last list element to match Read, which expects it
		// immediately after the list.
		wnp.Write(this.recordType);
		wnp.Write(this.recordTechId);
		wnp.Write(this.resetGold);
		wnp.Write(this.skillPoint);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2015_CG_TECH_RECORD_6703 : Net.Package.ProtocolBase
{
	public C2015_CG_TECH_RECORD_6703()
	{
	}

	public long techId { get; set; }
	public byte type { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.techId = rnp.ReadLong();
		this.type = rnp.ReadByte();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2015);
		wnp.Write((short)6703);
		wnp.Write(this.techId);
		// The long techId comes before the byte type, and both Read and Write keep that order.
		wnp.Write(this.type);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2015_GC_TECH_RECORD : Net.Package.ProtocolBase
{
	public C2015_GC_TECH_RECORD()
	{
	}
	public const int CmdKey = 20156704;
	public short status { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// The reply holds nothing but status, read straight after the header.
		this.status = rnp.ReadShort();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2015);
		wnp.Write((short)6704);
		wnp.Write(this.status);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2015_CG_TECH_UPGRADE_6705 : Net.Package.ProtocolBase
{
	public C2015_CG_TECH_UPGRADE_6705()
	{
	}

	public long techId { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.techId = rnp.ReadLong();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2015);
		wnp.Write((short)6705);
		// The only payload is the long techId.
		wnp.Write(this.techId);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2015_GC_TECH_UPGRADE : Net.Package.ProtocolBase
{
	public C2015_GC_TECH_UPGRADE()
	{
	}
	public const int CmdKey = 20156706;
	public short status { get; set; }
	public long techId { get; set; }
	public listTech[] techList { get; set; }
	public int resetGold { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.status = rnp.ReadShort();
		// techId is read before the list count, so the echoed id comes first in the payload.
		this.techId = rnp.ReadLong();
		this.techList = new listTech[rnp.ReadShort()];
		for(int i = 0; i < this.techList.Length; i++)
		{
			this.techList[i] = new listTech();
			this.techList[i].Read(rnp);
		}
		// resetGold follows the list, so its position depends on how many bytes the list elements
		// consume.
		this.resetGold = rnp.ReadInt();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2015);
		wnp.Write((short)6706);
		wnp.Write(this.status);
		wnp.Write(this.techId);
		int count4 = this.techList == null ? 0 : this.techList.Length;
		wnp.Write((short)count4);
		for(int i = 0; i < count4; i++)
		{
			this.techList[i].Write(wnp);
		}
		// resetGold goes out after the list to mirror Read.
		wnp.Write(this.resetGold);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2015_CG_TECH_RESET_6707 : Net.Package.ProtocolBase
{
	public C2015_CG_TECH_RESET_6707()
	{
	}

	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		// Header-only request for command 6707.
		wnp.Write((short)2015);
		wnp.Write((short)6707);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2015_GC_TECH_RESET : Net.Package.ProtocolBase
{
	public C2015_GC_TECH_RESET()
	{
	}
	public const int CmdKey = 20156708;
	public short status { get; set; }
	public listTech[] techList { get; set; }
	public int skillPoint { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.techList = new listTech[rnp.ReadShort()];
		for(int i = 0; i < this.techList.Length; i++)
		{
			this.techList[i] = new listTech();
			this.techList[i].Read(rnp);
		}
		// skillPoint is the last field and is read only after every listTech element.
		this.skillPoint = rnp.ReadInt();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2015);
		wnp.Write((short)6708);
		wnp.Write(this.status);
		// A null techList is written as zero elements, followed directly by skillPoint.
		int count3 = this.techList == null ? 0 : this.techList.Length;
		wnp.Write((short)count3);
		for(int i = 0; i < count3; i++)
		{
			this.techList[i].Write(wnp);
		}
		wnp.Write(this.skillPoint);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2015_CG_TECH_CORPS_LIST_6709 : Net.Package.ProtocolBase
{
	public C2015_CG_TECH_CORPS_LIST_6709()
	{
	}

	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		// Header-only request for command 6709.
		wnp.Write((short)2015);
		wnp.Write((short)6709);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2015_GC_TECH_CORPS_LIST : Net.Package.ProtocolBase
{
	public C2015_GC_TECH_CORPS_LIST()
	{
	}
	/// <summary>
	/// 2015 * 10000 + 6710 = 20156710.
	/// </summary>
	public const int CmdKey = 20156710;
	public short status { get; set; }
	public listCorpsTech[] corpsTechList { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.status = rnp.ReadShort();
		// The reply's only payload after status is this list. Its count short comes straight after
		// status.
		this.corpsTechList = new listCorpsTech[rnp.ReadShort()];
		for(int i = 0; i < this.corpsTechList.Length; i++)
		{
			this.corpsTechList[i] = new listCorpsTech();
			this.corpsTechList[i].Read(rnp);
		}

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2015);
		wnp.Write((short)6710);
		wnp.Write(this.status);
		int count3 = this.corpsTechList == null ? 0 : this.corpsTechList.Length;
		wnp.Write((short)count3);
		for(int i = 0; i < count3; i++)
		{
			this.corpsTechList[i].Write(wnp);
		}
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2015_CG_TECH_OPEN_CORPS_6711 : Net.Package.ProtocolBase
{
	public C2015_CG_TECH_OPEN_CORPS_6711()
	{
	}

	/// <summary>
	/// corpsTechId is a long on the wire, matching the long field echoed in the reply.
	/// </summary>
	public long corpsTechId { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.corpsTechId = rnp.ReadLong();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2015);
		wnp.Write((short)6711);
		wnp.Write(this.corpsTechId);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2015_GC_TECH_OPEN_CORPS : Net.Package.ProtocolBase
{
	public C2015_GC_TECH_OPEN_CORPS()
	{
	}
	public const int CmdKey = 20156712;
	public short status { get; set; }
	public long corpsTechId { get; set; }
	public listCorpsTech[] corpsTechList { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.corpsTechId = rnp.ReadLong();
		// corpsTechId is read before the list count, in the order Write sends them.
		this.corpsTechList = new listCorpsTech[rnp.ReadShort()];
		for(int i = 0; i < this.corpsTechList.Length; i++)
		{
			this.corpsTechList[i] = new listCorpsTech();
			this.corpsTechList[i].Read(rnp);
		}

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2015);
		wnp.Write((short)6712);
		wnp.Write(this.status);
		wnp.Write(this.corpsTechId);
		// A null corpsTechList is written as a count of 0.
		int count4 = this.corpsTechList == null ? 0 : this.corpsTechList.Length;
		wnp.Write((short)count4);
		for(int i = 0; i < count4; i++)
		{
			this.corpsTechList[i].Write(wnp);
		}
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2080_CG_TOWER_SYSTEM_1001 : Net.Package.ProtocolBase
{
	public C2080_CG_TOWER_SYSTEM_1001()
	{
	}

	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		// Header-only request with group 2080 and command 1001.
		wnp.Write((short)2080);
		wnp.Write((short)1001);
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2080_GC_TOWER_SYSTEM : Net.Package.ProtocolBase
{
	public C2080_GC_TOWER_SYSTEM()
	{
	}
	/// <summary>
	/// 2080 * 10000 + 1002 = 20801002.
	/// </summary>
	public const int CmdKey = 20801002;
	public short status { get; set; }
	public int currentLevel { get; set; }
	public int levelRecord { get; set; }
	public int energy { get; set; }
	public int scrap { get; set; }
	public int star { get; set; }
	public int rune { get; set; }
	/// <summary>
	/// levelComplete is a short, unlike the ints around it, so it takes the short overloads in both
	/// methods.
	/// </summary>
	public short levelComplete { get; set; }
	public int starTreasureId { get; set; }
	/// <summary>
	/// The property has the same name as its element type. In the new expressions in Read, that
	/// name refers to the type.
	/// </summary>
	public levelClearedList[] levelClearedList { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.currentLevel = rnp.ReadInt();
		this.levelRecord = rnp.ReadInt();
		this.energy = rnp.ReadInt();
		this.scrap = rnp.ReadInt();
		this.star = rnp.ReadInt();
		this.rune = rnp.ReadInt();
		this.levelComplete = rnp.ReadShort();
		this.starTreasureId = rnp.ReadInt();
		// The list count comes after nine scalar fields, so any change to one of those fields'
		// types shifts where the list begins.
		this.levelClearedList = new levelClearedList[rnp.ReadShort()];
		for(int i = 0; i < this.levelClearedList.Length; i++)
		{
			this.levelClearedList[i] = new levelClearedList();
			this.levelClearedList[i].Read(rnp);
		}

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		wnp.Write((short)2080);
		wnp.Write((short)1002);
		wnp.Write(this.status);
		wnp.Write(this.currentLevel);
		wnp.Write(this.levelRecord);
		wnp.Write(this.energy);
		wnp.Write(this.scrap);
		wnp.Write(this.star);
		wnp.Write(this.rune);
		wnp.Write(this.levelComplete);
		wnp.Write(this.starTreasureId);
		// A null levelClearedList is sent as an empty list, which is the last thing written.
		int count11 = this.levelClearedList == null ? 0 : this.levelClearedList.Length;
		wnp.Write((short)count11);
		for(int i = 0; i < count11; i++)
		{
			this.levelClearedList[i].Write(wnp);
		}
	}
};
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2080_CG_TOWER_GET_BATTLE_INFO_1003 : Net.Package.ProtocolBase
{
	public C2080_CG_TOWER_GET_BATTLE_INFO_1003()
	{
	}

	public int level { get; set; }
	public int difficulty { get; set; }
	[DoNotToLua()]
	public override void Read( Net.Package.ReadNetPacket rnp )
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// level and difficulty are read as two ints, in the same order that Write sends them.
		this.level = rnp.ReadInt();
		this.difficulty = rnp.ReadInt();

	}

	[DoNotToLua()]
	public override void Write( Net.Package.WriteNetPacket wnp )
	{
		// The request header uses group 2080 and command 1003, and both ints follow it.
		wnp.Write((short)2080);
		wnp.Write((short)1003);
		wnp.Write(this.level);
		wnp.Write(this.difficulty);
	}
};

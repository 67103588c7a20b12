// Module 2064 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Module 2064 requests and replies. CG classes send the 2064 header, the command from their name
/// suffix and any arguments. GC replies are keyed CmdKey = 2064*10000 + command, for example
/// 20641008 for command 1008. Read discards the two header shorts and then mirrors Write field for
/// field. The compose request and the system reply each carry one array prefixed by a short count,
/// whose elements serialize themselves.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2064_CG_LAW_CLEAR_EQUIP_1011 : ProtocolBase
{
	/// <summary>
	/// lawId is the only argument, a single int after the header; the same-named reply is keyed
	/// 20641012.
	/// </summary>
	public int lawId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		lawId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2064);
		wnp.Write((short)1011);
		wnp.Write(lawId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2064_CG_LAW_COMPOSE_1007 : ProtocolBase
{
	public listStone[] stoneList { get; set; }
	public int num { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// The stone count comes before the list, and num is read only after the last stone element
		// has consumed its bytes. A negative count throws OverflowException on allocation.
		int stoneListCount = rnp.ReadShort();
		stoneList = new listStone[stoneListCount];
		for (int i = 0; i < stoneListCount; i++)
		{
			stoneList[i] = new listStone();
			stoneList[i].Read(rnp);
		}
		num = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2064);
		wnp.Write((short)1007);
		// A null stoneList is sent as count 0 and arrives as an empty array; num is still written
		// after it.
		int stoneListCount = stoneList == null ? 0 : stoneList.Length;
		wnp.Write((short)stoneListCount);
		for (int i = 0; i < stoneListCount; i++)
		{
			stoneList[i].Write(wnp);
		}
		wnp.Write(num);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2064_CG_LAW_EQUIP_1003 : ProtocolBase
{
	public int lawId { get; set; }
	public int modelId { get; set; }
	/// <summary>
	/// rune and index are single bytes, 0 to 255, following the two ints in this exact order.
	/// </summary>
	public byte rune { get; set; }
	public byte index { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		lawId = rnp.ReadInt();
		modelId = rnp.ReadInt();
		rune = rnp.ReadByte();
		index = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2064);
		wnp.Write((short)1003);
		wnp.Write(lawId);
		wnp.Write(modelId);
		wnp.Write(rune);
		wnp.Write(index);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2064_GC_LAW_CLEAR_EQUIP : ProtocolBase
{
	public const int CmdKey = 20641012;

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
		wnp.Write((short)2064);
		wnp.Write((short)1012);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2064_GC_LAW_COMPOSE : ProtocolBase
{
	/// <summary>
	/// This is the compose reply for command 1008; modelId and num follow status.
	/// </summary>
	public const int CmdKey = 20641008;

	public short status { get; set; }
	public int modelId { get; set; }
	public int num { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		modelId = rnp.ReadInt();
		num = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2064);
		wnp.Write((short)1008);
		wnp.Write(status);
		wnp.Write(modelId);
		wnp.Write(num);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2064_GC_LAW_EQUIP : ProtocolBase
{
	/// <summary>
	/// This reply answers the 1003 request with a status short only.
	/// </summary>
	public const int CmdKey = 20641004;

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
		wnp.Write((short)2064);
		wnp.Write((short)1004);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2064_GC_LAW_RESOLVE : ProtocolBase
{
	/// <summary>
	/// This reply has no body; receiving CmdKey 20641010 is the entire message.
	/// </summary>
	public const int CmdKey = 20641010;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2064);
		wnp.Write((short)1010);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2064_GC_LAW_SYSTEM : ProtocolBase
{
	public const int CmdKey = 20641002;

	public short status { get; set; }
	public listLaw[] lawList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// The count sizes the array directly and the loop runs to its Length, which is the same
		// number; a negative count throws OverflowException on allocation.
		lawList = new listLaw[rnp.ReadShort()];
		for (int i = 0; i < lawList.Length; i++)
		{
			lawList[i] = new listLaw();
			lawList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2064);
		wnp.Write((short)1002);
		wnp.Write(status);
		// Write counts a null list as 0 instead of reading Length, so a reply with no laws still
		// writes a valid count.
		int lawListCount = lawList == null ? 0 : lawList.Length;
		wnp.Write((short)lawListCount);
		for (int i = 0; i < lawListCount; i++)
		{
			lawList[i].Write(wnp);
		}
	}
}

/// <summary>
/// This request has no payload for command 1001; the same-named reply is keyed 20641002 and returns
/// the law list.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2064_CG_LAW_SYSTEM_1001 : ProtocolBase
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
		wnp.Write((short)2064);
		wnp.Write((short)1001);
	}
}

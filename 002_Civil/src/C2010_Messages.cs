// Module 2010 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Encodes the chat messages of module 2010 as packets. Each class keeps its fields as properties.
/// Write emits a two-short header (module 2010, then the command) followed by the fields. Read
/// consumes that header without checking it, then fills the properties in the same order. Each CG
/// request here is answered by the GC class whose command is one higher, for example 6305 and 6306,
/// or 6311 and 6312. Read and Write of a class must list the same fields in the same order and
/// widths, because nothing in the stream marks where one field ends and the next begins.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2010_CG_CHAT_CRYPTOLALIA_6308 : ProtocolBase
{
	public long playerId { get; set; }
	public string msgContent { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// The module and command shorts are read and dropped. Read therefore expects the stream to
		// sit at the start of the header, and relies on the caller having picked this class for
		// the packet.
		rnp.ReadShort();
		rnp.ReadShort();
		// The body follows in exactly the order Write emits it: the long id first, then the
		// string.
		playerId = rnp.ReadLong();
		msgContent = rnp.ReadString();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		// The header comes first: module 2010, then command 6308. Every Read in this file skips
		// exactly these two shorts.
		wnp.Write((short)2010);
		wnp.Write((short)6308);
		wnp.Write(playerId);
		wnp.Write(msgContent);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2010_CG_CHAT_FIRE_NOTICE_6315 : ProtocolBase
{
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// This request has no body, so Read consumes only the header and leaves anything after the
		// two shorts in the stream.
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2010);
		wnp.Write((short)6315);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2010_CG_CHAT_SEND_6305 : ProtocolBase
{
	/// <summary>
	/// Sent as one byte, so only values 0 to 255 reach the wire.
	/// </summary>
	public byte msgType { get; set; }
	public string msgContent { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		msgType = rnp.ReadByte();
		msgContent = rnp.ReadString();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2010);
		wnp.Write((short)6305);
		// The type byte goes before the content, matching Read. Swapping them would shift every
		// later byte for the receiver.
		wnp.Write(msgType);
		wnp.Write(msgContent);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2010_CG_RESPONSE_FAST_CHAT_6313 : ProtocolBase
{
	public long id { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		id = rnp.ReadLong();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2010);
		wnp.Write((short)6313);
		wnp.Write(id);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2010_CG_SEND_FAST_CHAT_6311 : ProtocolBase
{
	/// <summary>
	/// An int on the wire; C2010_GC_SEND_FAST_CHAT also carries an int modelId.
	/// </summary>
	public int modelId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		modelId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2010);
		wnp.Write((short)6311);
		wnp.Write(modelId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2010_GC_CHAT_CRYPTOLALIA : ProtocolBase
{
	/// <summary>
	/// 2010 * 10000 + 6309 gives 20106309. Write uses the same two numbers as its header shorts, so
	/// changing only one side breaks the match.
	/// </summary>
	public const int CmdKey = 20106309;

	public short status { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// The status short is the only body field of this reply.
		status = rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2010);
		wnp.Write((short)6309);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2010_GC_CHAT_FIRE_NOTICE : ProtocolBase
{
	public const int CmdKey = 20106316;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2010);
		wnp.Write((short)6316);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2010_GC_CHAT_NORMAL_SYSTEM_PUSH : ProtocolBase
{
	/// <summary>
	/// Same layout as C2010_GC_CHAT_SYSTEM_PUSH (status, template id, parameter array); only the
	/// command differs, 6318 against 6310.
	/// </summary>
	public const int CmdKey = 20106318;

	public short status { get; set; }
	public int templateModelId { get; set; }
	public mapTextParams[] textParamsMap { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		templateModelId = rnp.ReadInt();
		// The element count is a signed short. A count of 0 yields an empty array, never null, so
		// code that reads textParamsMap after Read can use Length without a null check.
		int textParamsMapCount = rnp.ReadShort();
		textParamsMap = new mapTextParams[textParamsMapCount];
		for (int i = 0; i < textParamsMapCount; i++)
		{
			// Each element is created fresh and reads its own fields from the same packet. The
			// stream therefore advances element by element, and the elements must come back in the
			// order Write sent them.
			textParamsMap[i] = new mapTextParams();
			textParamsMap[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2010);
		wnp.Write((short)6318);
		wnp.Write(status);
		wnp.Write(templateModelId);
		// A null array is written as count 0, so after a round trip through Read it comes back as
		// an empty array rather than null.
		int textParamsMapCount = textParamsMap == null ? 0 : textParamsMap.Length;
		// The array length must fit in a short for Read to get the same count back.
		wnp.Write((short)textParamsMapCount);
		for (int i = 0; i < textParamsMapCount; i++)
		{
			textParamsMap[i].Write(wnp);
		}
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2010_GC_CHAT_PUSH : ProtocolBase
{
	public const int CmdKey = 20106307;

	public short status { get; set; }
	public byte msgType { get; set; }
	public long sendId { get; set; }
	public string sendName { get; set; }
	public long toId { get; set; }
	public string toName { get; set; }
	public int icon { get; set; }
	public byte country { get; set; }
	public string msgContent { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// Nine body fields follow in a fixed order: status, type byte, sender id and name, target
		// id and name, icon int, country byte, content. Write emits the same sequence.
		status = rnp.ReadShort();
		msgType = rnp.ReadByte();
		sendId = rnp.ReadLong();
		sendName = rnp.ReadString();
		toId = rnp.ReadLong();
		toName = rnp.ReadString();
		icon = rnp.ReadInt();
		country = rnp.ReadByte();
		msgContent = rnp.ReadString();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2010);
		wnp.Write((short)6307);
		wnp.Write(status);
		wnp.Write(msgType);
		wnp.Write(sendId);
		wnp.Write(sendName);
		wnp.Write(toId);
		wnp.Write(toName);
		wnp.Write(icon);
		wnp.Write(country);
		wnp.Write(msgContent);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2010_GC_CHAT_SEND : ProtocolBase
{
	public const int CmdKey = 20106306;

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
		wnp.Write((short)2010);
		wnp.Write((short)6306);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2010_GC_CHAT_SYSTEM_PUSH : ProtocolBase
{
	public const int CmdKey = 20106310;

	public short status { get; set; }
	public int templateModelId { get; set; }
	public mapTextParams[] textParamsMap { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		templateModelId = rnp.ReadInt();
		// Same count-prefixed array as in the normal system push. Read always builds exactly this
		// many non-null elements.
		int textParamsMapCount = rnp.ReadShort();
		textParamsMap = new mapTextParams[textParamsMapCount];
		for (int i = 0; i < textParamsMapCount; i++)
		{
			textParamsMap[i] = new mapTextParams();
			textParamsMap[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2010);
		wnp.Write((short)6310);
		wnp.Write(status);
		wnp.Write(templateModelId);
		int textParamsMapCount = textParamsMap == null ? 0 : textParamsMap.Length;
		wnp.Write((short)textParamsMapCount);
		for (int i = 0; i < textParamsMapCount; i++)
		{
			textParamsMap[i].Write(wnp);
		}
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2010_GC_FIREWORK : ProtocolBase
{
	/// <summary>
	/// 20106320; this class has only the header, with no body to read or write.
	/// </summary>
	public const int CmdKey = 20106320;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2010);
		wnp.Write((short)6320);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2010_GC_RESPONSE_FAST_CHAT : ProtocolBase
{
	/// <summary>
	/// 20106314; the reply carries only a status short after the header.
	/// </summary>
	public const int CmdKey = 20106314;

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
		wnp.Write((short)2010);
		wnp.Write((short)6314);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2010_GC_SEND_FAST_CHAT : ProtocolBase
{
	public const int CmdKey = 20106312;

	public short status { get; set; }
	public long id { get; set; }
	public int modelId { get; set; }
	public long playerId { get; set; }
	public string playerName { get; set; }
	public int iconId { get; set; }
	public mapTextParams[] textParamsMap { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// The fixed fields come before the parameter array, so the count short is read only after
		// iconId.
		status = rnp.ReadShort();
		id = rnp.ReadLong();
		modelId = rnp.ReadInt();
		playerId = rnp.ReadLong();
		playerName = rnp.ReadString();
		iconId = rnp.ReadInt();
		int textParamsMapCount = rnp.ReadShort();
		textParamsMap = new mapTextParams[textParamsMapCount];
		for (int i = 0; i < textParamsMapCount; i++)
		{
			textParamsMap[i] = new mapTextParams();
			textParamsMap[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2010);
		wnp.Write((short)6312);
		wnp.Write(status);
		wnp.Write(id);
		wnp.Write(modelId);
		wnp.Write(playerId);
		wnp.Write(playerName);
		wnp.Write(iconId);
		// Same rule as the other arrays here: a null array goes out as count 0 and reads back as
		// empty.
		int textParamsMapCount = textParamsMap == null ? 0 : textParamsMap.Length;
		wnp.Write((short)textParamsMapCount);
		for (int i = 0; i < textParamsMapCount; i++)
		{
			textParamsMap[i].Write(wnp);
		}
	}
}

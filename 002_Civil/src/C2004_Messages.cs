// Protocol messages of module 2004 that the game names and the first commit lacks; fields are those
// its callers use, read and written in one order after the (module, command) header.
using System.Reflection;
using Net.Package;

/// <summary>
/// Client message that carries only its header. Write emits module 2004 and then command 1056 as
/// two shorts. Read skips those same two shorts without checking their values, so the sender and
/// receiver agree only by keeping this fixed order. Unlike the GC classes further down, it declares
/// no CmdKey constant.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_CG_BATTLE_WIN_1056 : ProtocolBase
{
	/// <summary>
	/// Read expects the packet position to sit at the start of this message. The two discarded
	/// shorts are the module and the command, and consuming them leaves the position where Write
	/// left it after the header.
	/// </summary>
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	/// <summary>
	/// Write always puts the header first. Anything written before it would shift every value the
	/// receiving Read takes.
	/// </summary>
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		// Both header values are cast to short so each takes the short overload of Write. Without
		// the casts the int overload would be chosen and the header would no longer match the two
		// ReadShort calls on the other side.
		wnp.Write((short)2004); wnp.Write((short)1056);
	}
}

/// <summary>
/// Header plus one int. Any new field must go at the same position in both Read and Write, because
/// neither method records field names or sizes on the wire.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_CG_BUFF_USE_1063 : ProtocolBase
{
	public int id { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		// id is read straight after the header, so this message holds exactly the two header
		// shorts followed by one int.
		id = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1063);
		wnp.Write(id);
	}
}

/// <summary>
/// Attack request made of two ints and then two floats after the header. Read mirrors Write field
/// for field. Swapping attackId and targetId in only one method would not throw, because both are
/// ints; the two values would simply arrive exchanged.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_CG_CASE_ATTACK_1004 : ProtocolBase
{
	public int attackId { get; set; }
	public int targetId { get; set; }
	public float dX { get; set; }
	public float dY { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		attackId = rnp.ReadInt();
		targetId = rnp.ReadInt();
		// dX and dY come after both ints and are read as floats. Reading them with the int reader
		// would reinterpret the same bytes as a different number without any error.
		dX = rnp.ReadFloat();
		dY = rnp.ReadFloat();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1004);
		wnp.Write(attackId);
		wnp.Write(targetId);
		wnp.Write(dX);
		wnp.Write(dY);
	}
}

/// <summary>
/// Card request with three int ids followed by four floats: the target point, then dX and dY. This
/// order is the only contract with the receiver, so Read and Write must list the fields
/// identically.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_CG_CASE_CARD_1006 : ProtocolBase
{
	public int cardId { get; set; }
	public int targetControlId { get; set; }
	public int targetVisualId { get; set; }
	public float targetX { get; set; }
	public float targetY { get; set; }
	public float dX { get; set; }
	public float dY { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		// cardId occupies the first slot after the header. The general-skill request below has the
		// same shape, with generalSkillId in that slot.
		cardId = rnp.ReadInt();
		targetControlId = rnp.ReadInt();
		targetVisualId = rnp.ReadInt();
		targetX = rnp.ReadFloat();
		targetY = rnp.ReadFloat();
		dX = rnp.ReadFloat();
		dY = rnp.ReadFloat();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1006);
		wnp.Write(cardId);
		wnp.Write(targetControlId);
		wnp.Write(targetVisualId);
		wnp.Write(targetX);
		wnp.Write(targetY);
		wnp.Write(dX);
		wnp.Write(dY);
	}
}

/// <summary>
/// Same wire layout as C2004_CG_CASE_CARD_1006, with generalSkillId in place of cardId. On the wire
/// the two messages differ only by command 1008 versus 1006, so the command value in Write is what
/// tells them apart.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_CG_CASE_GENERAL_1008 : ProtocolBase
{
	public int generalSkillId { get; set; }
	public int targetControlId { get; set; }
	public int targetVisualId { get; set; }
	public float targetX { get; set; }
	public float targetY { get; set; }
	public float dX { get; set; }
	public float dY { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		generalSkillId = rnp.ReadInt();
		targetControlId = rnp.ReadInt();
		targetVisualId = rnp.ReadInt();
		targetX = rnp.ReadFloat();
		targetY = rnp.ReadFloat();
		dX = rnp.ReadFloat();
		dY = rnp.ReadFloat();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1008);
		wnp.Write(generalSkillId);
		wnp.Write(targetControlId);
		wnp.Write(targetVisualId);
		wnp.Write(targetX);
		wnp.Write(targetY);
		wnp.Write(dX);
		wnp.Write(dY);
	}
}

/// <summary>
/// Header followed by guidanceId as a single int. Unlike C2004_GC_GUIDANCE_START further down, it
/// carries no status short before the id.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_CG_END_GUIDANCE_1045 : ProtocolBase
{
	public int guidanceId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		guidanceId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1045);
		wnp.Write(guidanceId);
	}
}

/// <summary>
/// Header-only request. Read and Write touch nothing beyond module 2004 and command 1068.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_CG_GET_BATTLE_INFO_1068 : ProtocolBase
{
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1068);
	}
}

/// <summary>
/// Header-only request with command 1027. The similarly named C2004_GC_STAND_TO adds a status
/// short, so the two layouts differ.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_CG_STAND_TO_1027 : ProtocolBase
{
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1027);
	}
}

/// <summary>
/// Header-only request with command 1024. Read consumes only the two header shorts.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_CG_SURRENDER_1024 : ProtocolBase
{
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1024);
	}
}

/// <summary>
/// Three ints after the header, in the order attackId, targetId, triggerSkillId. The GC classes
/// with similar names start with a status short and carry two more ints, so their layout cannot be
/// reused for this message.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_CG_TRIGGER_SKILL_1053 : ProtocolBase
{
	public int attackId { get; set; }
	public int targetId { get; set; }
	public int triggerSkillId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		attackId = rnp.ReadInt();
		targetId = rnp.ReadInt();
		triggerSkillId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1053);
		wnp.Write(attackId);
		wnp.Write(targetId);
		wnp.Write(triggerSkillId);
	}
}

/// <summary>
/// First class with a CmdKey constant. Its value is the module times 10000 plus the command Write
/// emits: 2004 × 10000 + 1012 = 20041012. Changing the command in Write without changing CmdKey, or
/// the reverse, would break that match. The payload is a status short followed by three ints.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_ADD_BUFF : ProtocolBase
{
	public const int CmdKey = 20041012;
	public short status { get; set; }
	public int ownerId { get; set; }
	public int currentSkillModelId { get; set; }
	public int rootSkillId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		// status is a 16-bit short read before the payload ints, and Write writes it at the same
		// width. Nothing here interprets its value.
		status = rnp.ReadShort();
		ownerId = rnp.ReadInt();
		currentSkillModelId = rnp.ReadInt();
		// rootSkillId is the last field, so the message ends after three ints that follow status.
		rootSkillId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1012);
		wnp.Write(status);
		wnp.Write(ownerId);
		wnp.Write(currentSkillModelId);
		wnp.Write(rootSkillId);
	}
}

/// <summary>
/// List message: after status comes a short count, then that many listFightCard records. Each
/// record reads and writes itself against the same packet object, so the records sit inline in the
/// stream with no per-record length.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_ADD_CARDS : ProtocolBase
{
	public const int CmdKey = 20041020;
	public short status { get; set; }
	public listFightCard[] fightCardList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		// The count is read as a short and widened to int, so Read allocates exactly that many
		// slots. A count of 0 yields an empty array, never null. A negative count makes the array
		// creation throw OverflowException before any record is read.
		int fightCardListCount = rnp.ReadShort();
		fightCardList = new listFightCard[fightCardListCount];
		for (int i = 0; i < fightCardListCount; i++)
		{
			// Each slot is filled with a new object before that object reads its own bytes.
			// listFightCard.Read must consume exactly its own fields, or every later record and
			// field is misaligned.
			fightCardList[i] = new listFightCard();
			fightCardList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1020);
		wnp.Write(status);
		// A null list is written as count 0, so a null fightCardList comes back from Read as an
		// empty array rather than null.
		int fightCardListCount = fightCardList == null ? 0 : fightCardList.Length;
		// The length is cast to short for the wire. Only lengths up to 32767 keep their value
		// through this cast, while the loop below still writes every element.
		wnp.Write((short)fightCardListCount);
		for (int i = 0; i < fightCardListCount; i++)
			fightCardList[i].Write(wnp);
	}
}

/// <summary>
/// Header-only message. CmdKey 20041002 follows the same rule: 2004 × 10000 + 1002.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_ADD_CONTROL : ProtocolBase
{
	public const int CmdKey = 20041002;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1002);
	}
}

/// <summary>
/// Layout: a status short, target_id as an int, then state as one byte. Because state is a byte,
/// its range is 0 to 255. The remove variant further down uses the identical layout under command
/// 1034.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_ADD_FIGHT_STATE : ProtocolBase
{
	public const int CmdKey = 20041033;
	public short status { get; set; }
	public int target_id { get; set; }
	public byte state { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		target_id = rnp.ReadInt();
		// state is read with the byte reader. Using the int reader here would consume three extra
		// bytes that do not belong to this field.
		state = rnp.ReadByte();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1033);
		wnp.Write(status);
		wnp.Write(target_id);
		wnp.Write(state);
	}
}

/// <summary>
/// Header-only message with command 1065. Read consumes nothing beyond the header.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_ADD_SCENE_SPECIAL : ProtocolBase
{
	public const int CmdKey = 20041065;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1065);
	}
}

/// <summary>
/// Header-only message. CmdKey is 20041058, matching command 1058 in Write.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_BATTLE_ING_ABNORMAL : ProtocolBase
{
	public const int CmdKey = 20041058;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1058);
	}
}

/// <summary>
/// Layout: status, then type and cardId as two ints. Both ints are written in the same order Read
/// takes them.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_BATTLE_TIP : ProtocolBase
{
	public const int CmdKey = 20041061;
	public short status { get; set; }
	public int type { get; set; }
	public int cardId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		type = rnp.ReadInt();
		cardId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1061);
		wnp.Write(status);
		wnp.Write(type);
		wnp.Write(cardId);
	}
}

/// <summary>
/// Header-only message with command 1057. It is a separate type from the client request
/// C2004_CG_BATTLE_WIN_1056, which uses command 1056.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_BATTLE_WIN : ProtocolBase
{
	public const int CmdKey = 20041057;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1057);
	}
}

/// <summary>
/// Layout: status, then time as a long.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_BEGIN_FIGHT : ProtocolBase
{
	public const int CmdKey = 20041029;
	public short status { get; set; }
	public long time { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		// time is read with the long reader, which takes eight bytes. Reading it as an int would
		// leave the position four bytes short of the end of this message.
		time = rnp.ReadLong();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1029);
		wnp.Write(status);
		wnp.Write(time);
	}
}

/// <summary>
/// Header-only message. CmdKey 20041047 matches command 1047.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_BETRAY : ProtocolBase
{
	public const int CmdKey = 20041047;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1047);
	}
}

/// <summary>
/// Header-only message with command 1062.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_BUFF : ProtocolBase
{
	public const int CmdKey = 20041062;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1062);
	}
}

/// <summary>
/// Header-only message with command 1064. The client request C2004_CG_BUFF_USE_1063 carries an int
/// id, but this message carries nothing after its header.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_BUFF_USE : ProtocolBase
{
	public const int CmdKey = 20041064;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1064);
	}
}

/// <summary>
/// Layout: status, then five ints. It is identical to C2004_GC_TRIGGER_SKILL further down; the two
/// differ on the wire only by command 1052 versus 1054.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_CAN_TRIGGER_SKILL : ProtocolBase
{
	public const int CmdKey = 20041052;
	public short status { get; set; }
	public int attackId { get; set; }
	public int targetId { get; set; }
	public int triggerSkillId { get; set; }
	public int rootSkillModelId { get; set; }
	public int moduleSkillModelId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		attackId = rnp.ReadInt();
		targetId = rnp.ReadInt();
		triggerSkillId = rnp.ReadInt();
		rootSkillModelId = rnp.ReadInt();
		moduleSkillModelId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1052);
		wnp.Write(status);
		wnp.Write(attackId);
		wnp.Write(targetId);
		wnp.Write(triggerSkillId);
		wnp.Write(rootSkillModelId);
		wnp.Write(moduleSkillModelId);
	}
}

/// <summary>
/// Its layout is the client attack request's fields with a leading status short: status, attackId,
/// targetId, dX, dY. The two int ids and the two floats keep the same relative order as in the
/// request.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_CASE_ATTACK : ProtocolBase
{
	public const int CmdKey = 20041005;
	public short status { get; set; }
	public int attackId { get; set; }
	public int targetId { get; set; }
	public float dX { get; set; }
	public float dY { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		// status is read before attackId, so this body starts two bytes later than
		// C2004_CG_CASE_ATTACK_1004's body. The two classes cannot read each other's packets.
		status = rnp.ReadShort();
		attackId = rnp.ReadInt();
		targetId = rnp.ReadInt();
		dX = rnp.ReadFloat();
		dY = rnp.ReadFloat();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1005);
		wnp.Write(status);
		wnp.Write(attackId);
		wnp.Write(targetId);
		wnp.Write(dX);
		wnp.Write(dY);
	}
}

/// <summary>
/// Layout: status, then cardId as one int.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_CASE_CARD : ProtocolBase
{
	public const int CmdKey = 20041007;
	public short status { get; set; }
	public int cardId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		cardId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1007);
		wnp.Write(status);
		wnp.Write(cardId);
	}
}

/// <summary>
/// The body is only a status short.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_CASE_GENERAL : ProtocolBase
{
	public const int CmdKey = 20041009;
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
		wnp.Write((short)2004); wnp.Write((short)1009);
		wnp.Write(status);
	}
}

/// <summary>
/// Header-only message with command 1011.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_CASE_RELIEF : ProtocolBase
{
	public const int CmdKey = 20041011;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1011);
	}
}

/// <summary>
/// Widest fixed layout here: a status short, five ints, then four floats. In this message
/// targetVisualId comes before targetControlId, which is the reverse of the CG card and
/// general-skill requests. Copying field order between those classes would swap the two ids without
/// any error.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_CASE_SKILL : ProtocolBase
{
	public const int CmdKey = 20041003;
	public short status { get; set; }
	public int skillId { get; set; }
	public int skillModelId { get; set; }
	public int attackId { get; set; }
	public int targetVisualId { get; set; }
	public int targetControlId { get; set; }
	public float targetX { get; set; }
	public float targetY { get; set; }
	public float dX { get; set; }
	public float dY { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		skillId = rnp.ReadInt();
		skillModelId = rnp.ReadInt();
		attackId = rnp.ReadInt();
		// targetVisualId is read before targetControlId, and Write keeps that same order.
		targetVisualId = rnp.ReadInt();
		targetControlId = rnp.ReadInt();
		targetX = rnp.ReadFloat();
		targetY = rnp.ReadFloat();
		dX = rnp.ReadFloat();
		dY = rnp.ReadFloat();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1003);
		wnp.Write(status);
		wnp.Write(skillId);
		wnp.Write(skillModelId);
		wnp.Write(attackId);
		wnp.Write(targetVisualId);
		wnp.Write(targetControlId);
		wnp.Write(targetX);
		wnp.Write(targetY);
		wnp.Write(dX);
		wnp.Write(dY);
	}
}

/// <summary>
/// Header-only message with command 1050.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_CHARGE : ProtocolBase
{
	public const int CmdKey = 20041050;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1050);
	}
}

/// <summary>
/// Layout: status, cardModelId and level as ints, then cardQuality as one byte in the range 0 to
/// 255.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_ENEMY_CARD : ProtocolBase
{
	public const int CmdKey = 20041041;
	public short status { get; set; }
	public int cardModelId { get; set; }
	public int level { get; set; }
	public byte cardQuality { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		cardModelId = rnp.ReadInt();
		level = rnp.ReadInt();
		cardQuality = rnp.ReadByte();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1041);
		wnp.Write(status);
		wnp.Write(cardModelId);
		wnp.Write(level);
		wnp.Write(cardQuality);
	}
}

/// <summary>
/// The body is only a status short.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_ENEMY_EMBATTLE : ProtocolBase
{
	public const int CmdKey = 20041043;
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
		wnp.Write((short)2004); wnp.Write((short)1043);
		wnp.Write(status);
	}
}

/// <summary>
/// Layout: status, then generalId and star as two ints.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_ENEMY_GENERAL : ProtocolBase
{
	public const int CmdKey = 20041039;
	public short status { get; set; }
	public int generalId { get; set; }
	public int star { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		generalId = rnp.ReadInt();
		star = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1039);
		wnp.Write(status);
		wnp.Write(generalId);
		wnp.Write(star);
	}
}

/// <summary>
/// Layout: status, then generalSkillId as one int.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_ENEMY_SKILL : ProtocolBase
{
	public const int CmdKey = 20041040;
	public short status { get; set; }
	public int generalSkillId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		generalSkillId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1040);
		wnp.Write(status);
		wnp.Write(generalSkillId);
	}
}

/// <summary>
/// Starts without a status short. The order is battleId int, mapId int, camp byte, fightScript int,
/// pvp byte. Because the byte fields sit between ints, every field must keep its exact position and
/// width, or every later value is read from shifted bytes.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_FIGHT_INIT : ProtocolBase
{
	public const int CmdKey = 20041001;
	public int battleId { get; set; }
	public int mapId { get; set; }
	public byte camp { get; set; }
	public int fightScript { get; set; }
	public byte pvp { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		battleId = rnp.ReadInt();
		mapId = rnp.ReadInt();
		// camp is a single byte read between two ints. Its width must match the byte overload that
		// Write uses for it.
		camp = rnp.ReadByte();
		fightScript = rnp.ReadInt();
		pvp = rnp.ReadByte();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1001);
		wnp.Write(battleId);
		wnp.Write(mapId);
		wnp.Write(camp);
		wnp.Write(fightScript);
		wnp.Write(pvp);
	}
}

/// <summary>
/// Header-only message. CmdKey 20041032 matches command 1032.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_FIGHT_INIT_END : ProtocolBase
{
	public const int CmdKey = 20041032;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1032);
	}
}

/// <summary>
/// Layout: status, then left as one int.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_FOOD_USE : ProtocolBase
{
	public const int CmdKey = 20041077;
	public short status { get; set; }
	public int left { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		left = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1077);
		wnp.Write(status);
		wnp.Write(left);
	}
}

/// <summary>
/// Header-only message with command 1037.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_FULL_FOOD : ProtocolBase
{
	public const int CmdKey = 20041037;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1037);
	}
}

/// <summary>
/// Header-only message with command 1073.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_GET_BATTLE_BUFF_INFO : ProtocolBase
{
	public const int CmdKey = 20041073;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1073);
	}
}

/// <summary>
/// Header-only message with command 1075.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_GET_BATTLE_ENEMY_INFO : ProtocolBase
{
	public const int CmdKey = 20041075;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1075);
	}
}

/// <summary>
/// Two counted lists in sequence. After status and lastProvision come a short count and that many
/// listFightCard records, then a second short count and that many listTroop records. The troop
/// count is read only after every card record has been consumed, so a card record that reads too
/// few or too many bytes corrupts the troop count and everything after it.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_GET_BATTLE_INFO : ProtocolBase
{
	public const int CmdKey = 20041069;
	public short status { get; set; }
	public int lastProvision { get; set; }
	public listFightCard[] fightCardList { get; set; }
	public listTroop[] troopList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		lastProvision = rnp.ReadInt();
		int fightCardListCount = rnp.ReadShort();
		fightCardList = new listFightCard[fightCardListCount];
		for (int i = 0; i < fightCardListCount; i++)
		{
			fightCardList[i] = new listFightCard();
			fightCardList[i].Read(rnp);
		}
		// For example, with 2 cards and 3 troops the stream after lastProvision is: short 2, two
		// card records, short 3, three troop records.
		int troopListCount = rnp.ReadShort();
		troopList = new listTroop[troopListCount];
		for (int i = 0; i < troopListCount; i++)
		{
			troopList[i] = new listTroop();
			troopList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1069);
		wnp.Write(status);
		wnp.Write(lastProvision);
		// Each list is counted on its own, and a null list in either place is written as count 0.
		// Write keeps the same card-then-troop order that Read expects.
		int fightCardListCount = fightCardList == null ? 0 : fightCardList.Length;
		wnp.Write((short)fightCardListCount);
		for (int i = 0; i < fightCardListCount; i++)
			fightCardList[i].Write(wnp);
		// A null troopList is sent as count 0 and comes back from Read as an empty array.
		int troopListCount = troopList == null ? 0 : troopList.Length;
		wnp.Write((short)troopListCount);
		for (int i = 0; i < troopListCount; i++)
			troopList[i].Write(wnp);
	}
}

/// <summary>
/// Header-only message with command 1071.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_GET_BATTLE_SCENCE_EFFECTS_INFO : ProtocolBase
{
	public const int CmdKey = 20041071;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1071);
	}
}

/// <summary>
/// The body is only a status short.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_GUIDANCE_END : ProtocolBase
{
	public const int CmdKey = 20041046;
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
		wnp.Write((short)2004); wnp.Write((short)1046);
		wnp.Write(status);
	}
}

/// <summary>
/// Layout: status, then guidanceId as one int.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_GUIDANCE_START : ProtocolBase
{
	public const int CmdKey = 20041044;
	public short status { get; set; }
	public int guidanceId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		guidanceId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1044);
		wnp.Write(status);
		wnp.Write(guidanceId);
	}
}

/// <summary>
/// Header-only message with command 1059.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_IMMUNE_EFFECT : ProtocolBase
{
	public const int CmdKey = 20041059;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1059);
	}
}

/// <summary>
/// Same layout as C2004_GC_ADD_CARDS: status, a short count, then that many listFightCard records.
/// The two differ on the wire only by command 1019 versus 1020.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_INIT_CARDS : ProtocolBase
{
	public const int CmdKey = 20041019;
	public short status { get; set; }
	public listFightCard[] fightCardList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		// The same count rules as the other lists apply: 0 yields an empty array, and a negative
		// count throws during allocation.
		int fightCardListCount = rnp.ReadShort();
		fightCardList = new listFightCard[fightCardListCount];
		for (int i = 0; i < fightCardListCount; i++)
		{
			fightCardList[i] = new listFightCard();
			fightCardList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1019);
		wnp.Write(status);
		int fightCardListCount = fightCardList == null ? 0 : fightCardList.Length;
		wnp.Write((short)fightCardListCount);
		for (int i = 0; i < fightCardListCount; i++)
			fightCardList[i].Write(wnp);
	}
}

/// <summary>
/// Layout: status, generalId as an int, then a short count followed by that many listFightGeneral
/// records. Each record reads itself from the shared packet position.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_INIT_GENERAL : ProtocolBase
{
	public const int CmdKey = 20041021;
	public short status { get; set; }
	public int generalId { get; set; }
	public listFightGeneral[] fightGeneralList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		generalId = rnp.ReadInt();
		int fightGeneralListCount = rnp.ReadShort();
		fightGeneralList = new listFightGeneral[fightGeneralListCount];
		for (int i = 0; i < fightGeneralListCount; i++)
		{
			// Each listFightGeneral is created and then reads its own bytes, so its Read and Write
			// must stay symmetric with each other.
			fightGeneralList[i] = new listFightGeneral();
			fightGeneralList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1021);
		wnp.Write(status);
		wnp.Write(generalId);
		// A null fightGeneralList is written as count 0.
		int fightGeneralListCount = fightGeneralList == null ? 0 : fightGeneralList.Length;
		wnp.Write((short)fightGeneralListCount);
		for (int i = 0; i < fightGeneralListCount; i++)
			fightGeneralList[i].Write(wnp);
	}
}

/// <summary>
/// Header-only message with command 1022.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_INIT_RELIEF_SKILL : ProtocolBase
{
	public const int CmdKey = 20041022;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1022);
	}
}

/// <summary>
/// Header-only message with command 1055.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_NEXT_FIGHT_STATE : ProtocolBase
{
	public const int CmdKey = 20041055;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1055);
	}
}

/// <summary>
/// Header-only message with command 1035.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_PHYSICAL_EFFECT : ProtocolBase
{
	public const int CmdKey = 20041035;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1035);
	}
}

/// <summary>
/// Result message: status, winResult and source as ints, then two counted lists. The first is
/// RewardList records and the second is map records, each preceded by its own short count.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_PLAYER_RESULT_FIGHT : ProtocolBase
{
	public const int CmdKey = 20041066;
	public short status { get; set; }
	public int winResult { get; set; }
	public int source { get; set; }
	public RewardList[] rewardList { get; set; }
	public map[] datas { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		winResult = rnp.ReadInt();
		source = rnp.ReadInt();
		int rewardListCount = rnp.ReadShort();
		rewardList = new RewardList[rewardListCount];
		for (int i = 0; i < rewardListCount; i++)
		{
			rewardList[i] = new RewardList();
			rewardList[i].Read(rnp);
		}
		// The datas count is read only after every RewardList record has consumed its bytes. For
		// example, with 1 reward and 2 entries the stream after source is: short 1, one reward
		// record, short 2, two map records.
		int datasCount = rnp.ReadShort();
		datas = new map[datasCount];
		for (int i = 0; i < datasCount; i++)
		{
			datas[i] = new map();
			datas[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1066);
		wnp.Write(status);
		wnp.Write(winResult);
		wnp.Write(source);
		// Both lists follow the null-as-zero rule, so null rewardList and null datas arrive as
		// empty arrays.
		int rewardListCount = rewardList == null ? 0 : rewardList.Length;
		wnp.Write((short)rewardListCount);
		for (int i = 0; i < rewardListCount; i++)
			rewardList[i].Write(wnp);
		int datasCount = datas == null ? 0 : datas.Length;
		wnp.Write((short)datasCount);
		for (int i = 0; i < datasCount; i++)
			datas[i].Write(wnp);
	}
}

/// <summary>
/// Header-only message with command 1060.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_PUSH_SKILL : ProtocolBase
{
	public const int CmdKey = 20041060;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1060);
	}
}

/// <summary>
/// Header-only message with command 1030.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_READY_FIGHT_END : ProtocolBase
{
	public const int CmdKey = 20041030;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1030);
	}
}

/// <summary>
/// Same layout as C2004_GC_ADD_BUFF: status and three ints. CmdKey is 20041013 for command 1013.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_REMOVE_BUFF : ProtocolBase
{
	public const int CmdKey = 20041013;
	public short status { get; set; }
	public int ownerId { get; set; }
	public int currentSkillModelId { get; set; }
	public int rootSkillId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		ownerId = rnp.ReadInt();
		currentSkillModelId = rnp.ReadInt();
		rootSkillId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1013);
		wnp.Write(status);
		wnp.Write(ownerId);
		wnp.Write(currentSkillModelId);
		wnp.Write(rootSkillId);
	}
}

/// <summary>
/// Same layout as C2004_GC_ADD_FIGHT_STATE: status, an int target_id, and a byte state. Only
/// command 1034 separates them.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_REMOVE_FIGHT_STATE : ProtocolBase
{
	public const int CmdKey = 20041034;
	public short status { get; set; }
	public int target_id { get; set; }
	public byte state { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		target_id = rnp.ReadInt();
		state = rnp.ReadByte();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1034);
		wnp.Write(status);
		wnp.Write(target_id);
		wnp.Write(state);
	}
}

/// <summary>
/// Layout: status, then msg as a string. How the string is length-prefixed and encoded is decided
/// by ReadNetPacket.ReadString and the matching string overload of WriteNetPacket.Write.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_SEND_MESSAGE : ProtocolBase
{
	public const int CmdKey = 20041051;
	public short status { get; set; }
	public string msg { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		// The string is the last field, so how many bytes it spans depends only on the packet
		// reader's string format.
		msg = rnp.ReadString();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1051);
		wnp.Write(status);
		wnp.Write(msg);
	}
}

/// <summary>
/// Layout: status, four ints (skillId, skillModelId, visualId, effectModelId), then x and y as
/// floats.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_SKILL_ADD_TROOP : ProtocolBase
{
	public const int CmdKey = 20041031;
	public short status { get; set; }
	public int skillId { get; set; }
	public int skillModelId { get; set; }
	public int visualId { get; set; }
	public int effectModelId { get; set; }
	public float x { get; set; }
	public float y { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		skillId = rnp.ReadInt();
		skillModelId = rnp.ReadInt();
		visualId = rnp.ReadInt();
		effectModelId = rnp.ReadInt();
		x = rnp.ReadFloat();
		y = rnp.ReadFloat();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1031);
		wnp.Write(status);
		wnp.Write(skillId);
		wnp.Write(skillModelId);
		wnp.Write(visualId);
		wnp.Write(effectModelId);
		wnp.Write(x);
		wnp.Write(y);
	}
}

/// <summary>
/// Header-only message with command 1016.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_SNEER : ProtocolBase
{
	public const int CmdKey = 20041016;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1016);
	}
}

/// <summary>
/// Header-only message with command 1049.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_STAB : ProtocolBase
{
	public const int CmdKey = 20041049;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1049);
	}
}

/// <summary>
/// The body is only a status short. The client request C2004_CG_STAND_TO_1027 has no body at all.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_STAND_TO : ProtocolBase
{
	public const int CmdKey = 20041028;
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
		wnp.Write((short)2004); wnp.Write((short)1028);
		wnp.Write(status);
	}
}

/// <summary>
/// Header-only message with command 1025.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_SURRENDER : ProtocolBase
{
	public const int CmdKey = 20041025;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1025);
	}
}

/// <summary>
/// Header-only message with command 1014.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_TRIGGER : ProtocolBase
{
	public const int CmdKey = 20041014;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1014);
	}
}

/// <summary>
/// Layout: status followed by five ints in this order: attackId, targetId, triggerSkillId,
/// rootSkillModelId, moduleSkillModelId. The first three match the client request
/// C2004_CG_TRIGGER_SKILL_1053, but they start two bytes later because status comes first.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_TRIGGER_SKILL : ProtocolBase
{
	public const int CmdKey = 20041054;
	public short status { get; set; }
	public int attackId { get; set; }
	public int targetId { get; set; }
	public int triggerSkillId { get; set; }
	public int rootSkillModelId { get; set; }
	public int moduleSkillModelId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		attackId = rnp.ReadInt();
		targetId = rnp.ReadInt();
		triggerSkillId = rnp.ReadInt();
		rootSkillModelId = rnp.ReadInt();
		moduleSkillModelId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1054);
		wnp.Write(status);
		wnp.Write(attackId);
		wnp.Write(targetId);
		wnp.Write(triggerSkillId);
		wnp.Write(rootSkillModelId);
		wnp.Write(moduleSkillModelId);
	}
}

/// <summary>
/// Header-only message with command 1015.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_TROOP_ATTR : ProtocolBase
{
	public const int CmdKey = 20041015;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1015);
	}
}

/// <summary>
/// Layout: status, troopId as an int, then dialogStr as a string read in the packet reader's string
/// format.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_TROOP_DIALOG : ProtocolBase
{
	public const int CmdKey = 20041042;
	public short status { get; set; }
	public int troopId { get; set; }
	public string dialogStr { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		troopId = rnp.ReadInt();
		dialogStr = rnp.ReadString();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1042);
		wnp.Write(status);
		wnp.Write(troopId);
		wnp.Write(dialogStr);
	}
}

/// <summary>
/// Layout: status, then visualId as one int.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_TROOP_DIE : ProtocolBase
{
	public const int CmdKey = 20041017;
	public short status { get; set; }
	public int visualId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		visualId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1017);
		wnp.Write(status);
		wnp.Write(visualId);
	}
}

/// <summary>
/// Header-only message with command 1018.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_UPDATE_HP : ProtocolBase
{
	public const int CmdKey = 20041018;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1018);
	}
}

/// <summary>
/// Layout: status, then lastProvision and updateProvision as two ints, in that order. lastProvision
/// also appears in C2004_GC_GET_BATTLE_INFO, where it sits before the lists.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_UPDATE_PROVISION : ProtocolBase
{
	public const int CmdKey = 20041023;
	public short status { get; set; }
	public int lastProvision { get; set; }
	public int updateProvision { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		lastProvision = rnp.ReadInt();
		updateProvision = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1023);
		wnp.Write(status);
		wnp.Write(lastProvision);
		wnp.Write(updateProvision);
	}
}

/// <summary>
/// Header-only message with command 1048.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_UPDATE_WAVE : ProtocolBase
{
	public const int CmdKey = 20041048;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1048);
	}
}

/// <summary>
/// Header-only message. CmdKey 20041026 matches command 1026.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2004_GC_WIN : ProtocolBase
{
	public const int CmdKey = 20041026;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2004); wnp.Write((short)1026);
	}
}

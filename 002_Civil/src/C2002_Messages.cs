// Protocol messages of module 2002 that the game names and the first commit lacks; fields are those
// its callers use, read and written in one order after the (module, command) header.
using System.Reflection;
using Net.Package;

/// <summary>
/// Module 2002 uses four-digit commands, so CmdKey is 2002 * 10000 + 1014 = 20021014; only the
/// header is read and written.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2002_GC_ADD_SCENE_SKILL : ProtocolBase
{
	public const int CmdKey = 20021014;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// The two skipped shorts are not checked, so rnp must already be at this message's header.
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2002); wnp.Write((short)1014);
	}
}

/// <summary>
/// Body order is status, the ints visualId, controlId and troopBaseId, four floats for position and
/// target, byte d, long moveTime, int hp, two short-counted lists, and finally the ints level,
/// quality and callId.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2002_GC_ADD_TROOP : ProtocolBase
{
	public const int CmdKey = 20021006;
	public short status { get; set; }
	public int visualId { get; set; }
	public int controlId { get; set; }
	public int troopBaseId { get; set; }
	public float x { get; set; }
	public float y { get; set; }
	public float targetX { get; set; }
	public float targetY { get; set; }
	public byte d { get; set; }
	public long moveTime { get; set; }
	public int hp { get; set; }
	public listTroopAttrs[] troopAttrList { get; set; }
	public listBuff[] buffList { get; set; }
	public int level { get; set; }
	public int quality { get; set; }
	public int callId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		visualId = rnp.ReadInt();
		controlId = rnp.ReadInt();
		troopBaseId = rnp.ReadInt();
		x = rnp.ReadFloat();
		y = rnp.ReadFloat();
		targetX = rnp.ReadFloat();
		targetY = rnp.ReadFloat();
		// d travels as one byte, so it holds only values from 0 to 255.
		d = rnp.ReadByte();
		moveTime = rnp.ReadLong();
		hp = rnp.ReadInt();
		int troopAttrListCount = rnp.ReadShort();
		troopAttrList = new listTroopAttrs[troopAttrListCount];
		for (int i = 0; i < troopAttrListCount; i++)
		{
			troopAttrList[i] = new listTroopAttrs();
			troopAttrList[i].Read(rnp);
		}
		// The buff list follows troopAttrList, and level, quality and callId come after it, so
		// both lists must be read exactly for those three ints to land right.
		int buffListCount = rnp.ReadShort();
		buffList = new listBuff[buffListCount];
		for (int i = 0; i < buffListCount; i++)
		{
			buffList[i] = new listBuff();
			buffList[i].Read(rnp);
		}
		level = rnp.ReadInt();
		quality = rnp.ReadInt();
		callId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2002); wnp.Write((short)1006);
		wnp.Write(status);
		wnp.Write(visualId);
		wnp.Write(controlId);
		wnp.Write(troopBaseId);
		wnp.Write(x);
		wnp.Write(y);
		wnp.Write(targetX);
		wnp.Write(targetY);
		wnp.Write(d);
		wnp.Write(moveTime);
		wnp.Write(hp);
		// A null list is written with count 0, and the short cast keeps each list to at most 32767
		// entries.
		int troopAttrListCount = troopAttrList == null ? 0 : troopAttrList.Length;
		wnp.Write((short)troopAttrListCount);
		for (int i = 0; i < troopAttrListCount; i++)
			troopAttrList[i].Write(wnp);
		int buffListCount = buffList == null ? 0 : buffList.Length;
		wnp.Write((short)buffListCount);
		for (int i = 0; i < buffListCount; i++)
			buffList[i].Write(wnp);
		wnp.Write(level);
		wnp.Write(quality);
		wnp.Write(callId);
	}
}

/// <summary>
/// Header-only: CmdKey 20021005 = 2002 * 10000 + 1005.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2002_GC_DELETE_VISUAL : ProtocolBase
{
	public const int CmdKey = 20021005;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2002); wnp.Write((short)1005);
	}
}

/// <summary>
/// Moves only the header (2002, 1002), matching CmdKey 20021002.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2002_GC_MOVE : ProtocolBase
{
	public const int CmdKey = 20021002;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2002); wnp.Write((short)1002);
	}
}

/// <summary>
/// Body is status, visualId, then pathList as a short count followed by listPath entries that each
/// read or write themselves.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2002_GC_PATH_MOVE : ProtocolBase
{
	public const int CmdKey = 20021008;
	public short status { get; set; }
	public int visualId { get; set; }
	public listPath[] pathList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		visualId = rnp.ReadInt();
		// A zero count gives an empty pathList; Read never leaves it null.
		int pathListCount = rnp.ReadShort();
		pathList = new listPath[pathListCount];
		for (int i = 0; i < pathListCount; i++)
		{
			pathList[i] = new listPath();
			pathList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2002); wnp.Write((short)1008);
		wnp.Write(status);
		wnp.Write(visualId);
		// A null pathList is written as count 0, so the receiver sees an empty path.
		int pathListCount = pathList == null ? 0 : pathList.Length;
		wnp.Write((short)pathListCount);
		for (int i = 0; i < pathListCount; i++)
			pathList[i].Write(wnp);
	}
}

/// <summary>
/// Header-only message; CmdKey 20021009 pairs with command 1009.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2002_GC_SERVER_STOP : ProtocolBase
{
	public const int CmdKey = 20021009;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2002); wnp.Write((short)1009);
	}
}

/// <summary>
/// Handles only the header (2002, 1004), matching CmdKey 20021004.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2002_GC_STOP : ProtocolBase
{
	public const int CmdKey = 20021004;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2002); wnp.Write((short)1004);
	}
}

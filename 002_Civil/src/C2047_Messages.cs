// Module 2047 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Land-slot requests and replies for module 2047. Each request names a slot by landIndex after the
/// module and command shorts, except the open-land request, which sends the header alone. Each
/// reply starts with a status short and echoes landIndex, and the two planting replies add counts
/// and a long endTime. Read consumes fields in exactly the order Write emits them, so adding or
/// reordering a field must change both methods and the peer together, or every later field is read
/// from the wrong position. Each request command shown is odd, with a reply class one above it,
/// such as 1011 and 1012.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2047_CG_CLEAN_PLANT_1011 : ProtocolBase
{
	public int landIndex { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// The header shorts are skipped unchecked, so landIndex is the first value taken from the
		// body; the 1009 and 1005 requests repeat this exact layout.
		rnp.ReadShort();
		rnp.ReadShort();
		landIndex = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2047);
		wnp.Write((short)1011);
		wnp.Write(landIndex);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2047_CG_OPEN_LAND_1007 : ProtocolBase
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
		wnp.Write((short)2047);
		wnp.Write((short)1007);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2047_CG_QUICK_FINISH_1009 : ProtocolBase
{
	public int landIndex { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		landIndex = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2047);
		wnp.Write((short)1009);
		wnp.Write(landIndex);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2047_CG_RECEIVE_PLANT_1005 : ProtocolBase
{
	public int landIndex { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		landIndex = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2047);
		wnp.Write((short)1005);
		wnp.Write(landIndex);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2047_GC_CLEAN_PLANT : ProtocolBase
{
	/// <summary>
	/// 2047 * 10000 + 1012 = 20471012, one command above the 1011 clean request.
	/// </summary>
	public const int CmdKey = 20471012;

	public short status { get; set; }
	public int landIndex { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// status must be read before landIndex because Write emits it first; the same
		// status-then-landIndex prefix opens every reply in this module.
		status = rnp.ReadShort();
		landIndex = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2047);
		wnp.Write((short)1012);
		wnp.Write(status);
		wnp.Write(landIndex);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2047_GC_OPEN_LAND : ProtocolBase
{
	public const int CmdKey = 20471008;

	public short status { get; set; }
	public int landIndex { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		landIndex = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2047);
		wnp.Write((short)1008);
		wnp.Write(status);
		wnp.Write(landIndex);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2047_GC_PLANT_SEED : ProtocolBase
{
	public const int CmdKey = 20471004;

	public short status { get; set; }
	public int landIndex { get; set; }
	public int seedId { get; set; }
	public int receiveCount { get; set; }
	public long endTime { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// After status and landIndex come seedId, receiveCount and then endTime, which
		// Write(endTime) sends through the long overload, so Read must take it with ReadLong and
		// both sides must keep the long methods paired.
		status = rnp.ReadShort();
		landIndex = rnp.ReadInt();
		seedId = rnp.ReadInt();
		receiveCount = rnp.ReadInt();
		endTime = rnp.ReadLong();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2047);
		wnp.Write((short)1004);
		wnp.Write(status);
		wnp.Write(landIndex);
		wnp.Write(seedId);
		wnp.Write(receiveCount);
		wnp.Write(endTime);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2047_GC_QUICK_FINISH : ProtocolBase
{
	public const int CmdKey = 20471010;

	public short status { get; set; }
	public int landIndex { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// The quick-finish, clean and open-land replies share the same status-plus-landIndex
		// layout, so only the header command tells them apart.
		status = rnp.ReadShort();
		landIndex = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2047);
		wnp.Write((short)1010);
		wnp.Write(status);
		wnp.Write(landIndex);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2047_GC_RECEIVE_PLANT : ProtocolBase
{
	public const int CmdKey = 20471006;

	public short status { get; set; }
	public int landIndex { get; set; }
	public int receiveCount { get; set; }
	public int rewardCount { get; set; }
	public long endTime { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// This layout differs from the plant-seed reply: rewardCount replaces seedId and follows
		// receiveCount, so neither class can parse the other's packets.
		status = rnp.ReadShort();
		landIndex = rnp.ReadInt();
		receiveCount = rnp.ReadInt();
		rewardCount = rnp.ReadInt();
		endTime = rnp.ReadLong();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2047);
		wnp.Write((short)1006);
		wnp.Write(status);
		wnp.Write(landIndex);
		wnp.Write(receiveCount);
		wnp.Write(rewardCount);
		wnp.Write(endTime);
	}
}

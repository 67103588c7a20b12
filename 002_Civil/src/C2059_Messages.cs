// Module 2059 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Module 2059 reply messages, each keyed by CmdKey = 2059*10000 + command, for example 20591007
/// for command 1007. After the two header shorts, Read fills fields in the same order Write emits
/// them. C2059_GC_PYRAMID_SYSTEM adds two arrays, each prefixed by a short count, whose elements
/// serialize themselves through their own Read and Write on the same packet.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2059_GC_PYRAMID_DUN : ProtocolBase
{
	public const int CmdKey = 20591004;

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
		wnp.Write((short)2059);
		wnp.Write((short)1004);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2059_GC_PYRAMID_DUN_RESULT : ProtocolBase
{
	public const int CmdKey = 20591007;

	public short status { get; set; }
	public int modelId { get; set; }
	public byte fightResult { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		modelId = rnp.ReadInt();
		// fightResult is one byte read after the int modelId; this code does not interpret its
		// values.
		fightResult = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2059);
		wnp.Write((short)1007);
		wnp.Write(status);
		wnp.Write(modelId);
		wnp.Write(fightResult);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2059_GC_PYRAMID_SYSTEM : ProtocolBase
{
	public const int CmdKey = 20591002;

	public short status { get; set; }
	public int fightLevel { get; set; }
	public listFinishPyramids[] finishPyramidsList { get; set; }
	public listReceiveChests[] receiveChestsList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		fightLevel = rnp.ReadInt();
		// Each array is prefixed by a short count. A fresh array is allocated on every Read and
		// replaces any earlier one. A negative count from the wire makes the array allocation
		// throw OverflowException.
		int finishPyramidsListCount = rnp.ReadShort();
		finishPyramidsList = new listFinishPyramids[finishPyramidsListCount];
		for (int i = 0; i < finishPyramidsListCount; i++)
		{
			finishPyramidsList[i] = new listFinishPyramids();
			finishPyramidsList[i].Read(rnp);
		}
		// The second count starts right after the last byte of the first list, so each
		// listFinishPyramids element must consume exactly its own bytes, or this count is read
		// from the wrong place.
		int receiveChestsListCount = rnp.ReadShort();
		receiveChestsList = new listReceiveChests[receiveChestsListCount];
		for (int i = 0; i < receiveChestsListCount; i++)
		{
			receiveChestsList[i] = new listReceiveChests();
			receiveChestsList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2059);
		wnp.Write((short)1002);
		wnp.Write(status);
		wnp.Write(fightLevel);
		// A null array is sent as count 0, and Read on the other side then yields an empty array
		// rather than null; a length above 32767 would be cut by the short cast.
		int finishPyramidsListCount = finishPyramidsList == null ? 0 : finishPyramidsList.Length;
		wnp.Write((short)finishPyramidsListCount);
		for (int i = 0; i < finishPyramidsListCount; i++)
		{
			finishPyramidsList[i].Write(wnp);
		}
		int receiveChestsListCount = receiveChestsList == null ? 0 : receiveChestsList.Length;
		wnp.Write((short)receiveChestsListCount);
		for (int i = 0; i < receiveChestsListCount; i++)
		{
			receiveChestsList[i].Write(wnp);
		}
	}
}

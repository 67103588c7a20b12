// Module 2073 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2073_CG_DAILY_ONLINE_RECEIVE_REWARD_1003 : ProtocolBase
{
	/// <summary>
	/// The request carries command 1003 from its name; the GC class of the same name carries
	/// command 1004, with a status ahead of the same rewardId.
	/// </summary>
	public int rewardId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		rewardId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2073);
		wnp.Write((short)1003);
		wnp.Write(rewardId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2073_GC_DAILY_ONLINE_MARK_REWARD : ProtocolBase
{
	/// <summary>
	/// Key 20731006: a status short, then a single state byte, then a long time, read in the order
	/// they are written.
	/// </summary>
	public const int CmdKey = 20731006;

	public short status { get; set; }
	public byte state { get; set; }
	public long time { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		state = rnp.ReadByte();
		time = rnp.ReadLong();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2073);
		wnp.Write((short)1006);
		wnp.Write(status);
		wnp.Write(state);
		wnp.Write(time);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2073_GC_DAILY_ONLINE_RECEIVE_REWARD : ProtocolBase
{
	public const int CmdKey = 20731004;

	public short status { get; set; }
	public int rewardId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		rewardId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2073);
		wnp.Write((short)1004);
		wnp.Write(status);
		wnp.Write(rewardId);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2073_GC_DAILY_ONLINE_TASK_INFO : ProtocolBase
{
	public const int CmdKey = 20731008;

	public short status { get; set; }
	public listOnlineRewards[] listRewards { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// The count is read into a local first, so the array size and the loop bound come from one
		// read; zero yields an empty array.
		int listRewardsCount = rnp.ReadShort();
		listRewards = new listOnlineRewards[listRewardsCount];
		for (int i = 0; i < listRewardsCount; i++)
		{
			listRewards[i] = new listOnlineRewards();
			listRewards[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2073);
		wnp.Write((short)1008);
		wnp.Write(status);
		// A null listRewards is written as count 0, which a reader turns back into an empty array.
		int listRewardsCount = listRewards == null ? 0 : listRewards.Length;
		wnp.Write((short)listRewardsCount);
		for (int i = 0; i < listRewardsCount; i++)
		{
			listRewards[i].Write(wnp);
		}
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2073_GC_DAILY_ONLINE_TYPE_STATUS : ProtocolBase
{
	/// <summary>
	/// Header only: Read takes the two shorts and stops.
	/// </summary>
	public const int CmdKey = 20731002;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2073);
		wnp.Write((short)1002);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class listOnlineRewards : ProtocolBase
{
	/// <summary>
	/// Each entry is an int id and one state byte with no count or header of its own; the parent's
	/// short count says how many follow.
	/// </summary>
	public int rewardId { get; set; }
	public byte rewardState { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rewardId = rnp.ReadInt();
		rewardState = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(rewardId);
		wnp.Write(rewardState);
	}
}

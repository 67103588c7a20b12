/*
 * One gang ranking row: a long id, two strings and five ints, moved through the packet in the
 * order the properties are declared.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listGangWarGangRank : ProtocolBase
{
    public listGangWarGangRank()
    {
    }

	// 帮派Id
	public long gangId { get; set; }

	// 帮派名
	public string gangName { get; set; }

	// 帮旗Id
	public int gangIcon { get; set; }

	// 帮主名字
	public string leaderName { get; set; }

	// 排行
	public int rank { get; set; }

	// 帮派等级
	public int gangLevel { get; set; }

	// 帮派总积分
	public int score { get; set; }

	// 占领据点数
	public int pointCount { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		gangId = rnp.ReadLong();
		// The strings are interleaved with the numbers, so Read must follow Write's exact order:
		// gangName after gangId, and leaderName after gangIcon.
		gangName = rnp.ReadString();
		gangIcon = rnp.ReadInt();
		leaderName = rnp.ReadString();
		rank = rnp.ReadInt();
		gangLevel = rnp.ReadInt();
		score = rnp.ReadInt();
		pointCount = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(gangId);
		wnp.Write(gangName);
		wnp.Write(gangIcon);
		wnp.Write(leaderName);
		wnp.Write(rank);
		wnp.Write(gangLevel);
		wnp.Write(score);
		wnp.Write(pointCount);
	}
}

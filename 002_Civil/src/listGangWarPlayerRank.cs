/*
 * A player ranking row, read and written as an id, two names, then five ints ending with sword,
 * matching the property order.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listGangWarPlayerRank : ProtocolBase
{
    public listGangWarPlayerRank()
    {
    }

	// 玩家Id
	public long playerId { get; set; }

	// 玩家名
	public string playerName { get; set; }

	// 玩家帮会名
	public string gangName { get; set; }

	// 帮旗Id
	public int gangIcon { get; set; }

	// 排行
	public int rank { get; set; }

	// 等级
	public int level { get; set; }

	// 个人积分
	public int score { get; set; }

	public int sword { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		playerId = rnp.ReadLong();
		// playerName comes before gangName. Both are strings, so swapping them in only one method
		// would still read, but each name would show up in the other's field.
		playerName = rnp.ReadString();
		gangName = rnp.ReadString();
		gangIcon = rnp.ReadInt();
		rank = rnp.ReadInt();
		level = rnp.ReadInt();
		score = rnp.ReadInt();
		sword = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(playerId);
		wnp.Write(playerName);
		wnp.Write(gangName);
		wnp.Write(gangIcon);
		wnp.Write(rank);
		wnp.Write(level);
		wnp.Write(score);
		wnp.Write(sword);
	}
}

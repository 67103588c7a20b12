/*
 * Holds one member's entry: id, icon, name, state, level and winCount, moved to and from a packet
 * in exactly that order.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class ListGangWarMember : ProtocolBase
{
    public ListGangWarMember()
    {
    }

	// 玩家id
	public long playerId { get; set; }

	// 玩家头像
	public int iconId { get; set; }

	// 玩家名字
	public string playerName { get; set; }

	// 玩家状态
	public byte state { get; set; }

	// 玩家等级
	public int level { get; set; }

	// 积分
	public int winCount { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// Fields are read in the same sequence Write emits them. Swapping any two, such as the
		// string and the byte after it, misaligns every later read.
		playerId = rnp.ReadLong();
		iconId = rnp.ReadInt();
		playerName = rnp.ReadString();
		state = rnp.ReadByte();
		level = rnp.ReadInt();
		winCount = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(playerId);
		wnp.Write(iconId);
		wnp.Write(playerName);
		wnp.Write(state);
		wnp.Write(level);
		wnp.Write(winCount);
	}
}

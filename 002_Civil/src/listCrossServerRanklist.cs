/*
 * A ranking row with two strings among five numeric fields. The paired Read and Write move it
 * through the packet in declaration order.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listCrossServerRanklist : ProtocolBase
{
    public listCrossServerRanklist()
    {
    }

	// 排名
	public short ranking { get; set; }

	// 玩家ID
	public long playerId { get; set; }

	// 头像ID
	public int icon { get; set; }

	// 昵称
	public string name { get; set; }

	// 所属服
	public int server { get; set; }

	// 服务器名字
	public string serverName { get; set; }

	// 分数
	public int integral { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// ranking is a short, so it comes back through ReadShort. Changing its type means changing
		// both this read and the matching Write overload together.
		ranking = rnp.ReadShort();
		playerId = rnp.ReadLong();
		icon = rnp.ReadInt();
		name = rnp.ReadString();
		server = rnp.ReadInt();
		serverName = rnp.ReadString();
		integral = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(ranking);
		wnp.Write(playerId);
		wnp.Write(icon);
		wnp.Write(name);
		wnp.Write(server);
		wnp.Write(serverName);
		wnp.Write(integral);
	}
}

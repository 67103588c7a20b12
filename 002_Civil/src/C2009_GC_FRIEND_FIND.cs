/*
 * Search result: status, then a short count of listFriend entries, each read or written by the
 * entry type itself. CmdKey 20096118 pairs group 2009 with function 6118, one above the search
 * request's 6117.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

// 查找玩家
[global::System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2009_GC_FRIEND_FIND : ProtocolBase
{
    public const int CmdKey = 20096118;
    public C2009_GC_FRIEND_FIND()
	{
	}
    /** 返回码 0 OK  1002 该玩家ID不存在*/
    public short status { get; set; }
    public listFriend[] playerList { get; set; }    // 玩家列表

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        // A count of 0 gives an empty playerList, and that is also how Write sends a null list.
        int playerListCount = (int)rnp.ReadShort();
        this.playerList = new listFriend[playerListCount];
        for (int i = 0; i < playerListCount; i++)
        {
            this.playerList[i] = new listFriend();
            this.playerList[i].Read(rnp);
        }
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6118);	// funcId
        wnp.Write(this.status);
        int playerListCount = playerList == null ? 0 : playerList.Length;
        wnp.Write((short)playerListCount);
        for (int i = 0; i < playerListCount; i++) {
            this.playerList[i].Write(wnp);
        }
    }
}

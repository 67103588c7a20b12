/*
 * Server reply that carries the full friend list after applications are accepted: status, then a
 * short count, then each listFriendAll entry, serialized by its own Read or Write. CmdKey is proId
 * × 10000 + funcId, so 2009 × 10000 + 6126 = 20096126.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

// 接受好友申请返回全部好友数据
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2009_GC_FRIEND_AGREE_ALL : ProtocolBase
{
    public const int CmdKey = 20096126;
    public C2009_GC_FRIEND_AGREE_ALL()
	{
	}
    /** 返回码 0 OK  1 自己好友数已满  2 玩家申请列表已空  3 自身申请数已满 9 失败*/
    public short status { get; set; }
    public listFriendAll[] friendAllList { get; set; }  // 玩家列表

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        // The array is sized from the 16-bit count, so a count of 0 gives an empty array, not
        // null.
        int friendAllListCount = (int)rnp.ReadShort();
        this.friendAllList = new listFriendAll[friendAllListCount];
        for (int i = 0; i < friendAllListCount; i++)
        {
            this.friendAllList[i] = new listFriendAll();
            this.friendAllList[i].Read(rnp);
        }
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6126);	// funcId
        wnp.Write(this.status);
        // A null list goes out as count 0 and comes back as an empty array after a round trip; the
        // short count only holds lengths up to 32767.
        int friendAllListCount = friendAllList == null ? 0 : friendAllList.Length;
        wnp.Write((short)friendAllListCount);
        for (int i = 0; i < friendAllListCount; i++) {
            this.friendAllList[i].Write(wnp);
        }
    }
}

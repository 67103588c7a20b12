/*
 * Reply to collect-all stamina. Unlike the other list replies, here the list sits in the middle:
 * status, short count, the listFriendGiveId entries, then backCount, leftRation and leftGiveCount.
 * Read must finish the whole list before the three ints, or it would take them from list bytes.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

// 一键领取所有体力
[global::System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2009_GC_FRIEND_RECEIVE_ALL_RATION : ProtocolBase
{
    public const int CmdKey = 20096134;
    public C2009_GC_FRIEND_RECEIVE_ALL_RATION()
	{
	}
    /** 返回码 0 OK */
    public short status { get; set; }
    public listFriendGiveId[] friendGiveIdList { get; set; }
    public int backCount { get; set; }
    public int leftRation { get; set; }
    public int leftGiveCount { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        int friendGiveIdListCount = (int)rnp.ReadShort();
        this.friendGiveIdList = new listFriendGiveId[friendGiveIdListCount];
        for (int i = 0; i < friendGiveIdListCount; i++)
        {
            this.friendGiveIdList[i] = new listFriendGiveId();
            this.friendGiveIdList[i].Read(rnp);
        }
        // These three ints follow the last list entry; with an empty list they come straight after
        // the zero count.
        this.backCount = rnp.ReadInt();
        this.leftRation = rnp.ReadInt();
        this.leftGiveCount = rnp.ReadInt();
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6134);	// funcId
        wnp.Write(this.status);
        // A null list writes count 0, and the three trailing ints still follow, so the layout
        // stays fixed.
        int friendGiveIdListCount = friendGiveIdList == null ? 0 : friendGiveIdList.Length;
        wnp.Write((short)friendGiveIdListCount);
        for (int i = 0; i < friendGiveIdListCount; i++) {
            this.friendGiveIdList[i].Write(wnp);
        }
        wnp.Write(this.backCount);
        wnp.Write(this.leftRation);
        wnp.Write(this.leftGiveCount);
    }
}

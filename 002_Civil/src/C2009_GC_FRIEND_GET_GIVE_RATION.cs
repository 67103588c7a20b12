/*
 * Reply after one gifted stamina is collected: status, then remaining stamina and remaining gift
 * count as ints, then a short-prefixed listFriendGiveRation list. The format has no field tags, so
 * the two ints must be read before the count, as Write puts them.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

// 领取好友赠送的1体力
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2009_GC_FRIEND_GET_GIVE_RATION : ProtocolBase
{
    public const int CmdKey = 20096128;
    public C2009_GC_FRIEND_GET_GIVE_RATION()
	{
	}
    /** 返回码 0 OK */
    public short status { get; set; }
    public int leftRation { get; set; }
    public int leftGiveCount { get; set; }
    public listFriendGiveRation[] friendGiveRationList { get; set; }  // 玩家列表

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.leftRation = rnp.ReadInt();
        this.leftGiveCount = rnp.ReadInt();
        // The count is 16-bit. For example, a count of 3 makes Read allocate three entries and
        // call each one's Read in turn.
        int friendGiveRationListCount = (int)rnp.ReadShort();
        this.friendGiveRationList = new listFriendGiveRation[friendGiveRationListCount];
        for (int i = 0; i < friendGiveRationListCount; i++)
        {
            this.friendGiveRationList[i] = new listFriendGiveRation();
            this.friendGiveRationList[i].Read(rnp);
        }
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6128);	// funcId
        wnp.Write(this.status);
        wnp.Write(this.leftRation);
        wnp.Write(this.leftGiveCount);
        // A null list is written as count 0, so the reader gets an empty array.
        int friendGiveRationListCount = friendGiveRationList == null ? 0 : friendGiveRationList.Length;
        wnp.Write((short)friendGiveRationListCount);
        for (int i = 0; i < friendGiveRationListCount; i++) {
            this.friendGiveRationList[i].Write(wnp);
        }
    }
}

/*
 * Reply to a stamina gift under header 2009/6130: status, the 64-bit friendId echoed back, and an
 * int leftGiveCount, in that fixed order.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

// 赠送好友体力
[global::System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2009_GC_FRIEND_GIVE_RATION : ProtocolBase
{
    public const int CmdKey = 20096130;
    public C2009_GC_FRIEND_GIVE_RATION()
	{
	}
    /** 返回码 0 OK */
    public short status { get; set; }
    public long friendId { get; set; }
    public int leftGiveCount { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        // friendId is a long here, the same width as the long sent in request 6129.
        this.friendId = rnp.ReadLong();
        this.leftGiveCount = rnp.ReadInt();
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6130);	// funcId
        wnp.Write(this.status);
        wnp.Write(this.friendId);
        wnp.Write(this.leftGiveCount);
    }
}

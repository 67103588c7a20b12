/*
 * Request to give stamina to one friend, who is named by a 64-bit friendId written after the
 * 2009/6129 header.
 */
using Net.Package;
using System.Reflection;
using UnityConfig;
using UnityEngine;

//赠送好友体力
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2009_CG_FRIEND_GIVE_RATION_6129 : ProtocolBase
{
    public C2009_CG_FRIEND_GIVE_RATION_6129()
	{
	}
    /** 请求参数 好友ID*/
    public long friendId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        // The header must be skipped first so that this long lines up with the place where Write
        // put it.
        this.friendId = rnp.ReadLong();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6129);    // funcId
        wnp.Write(this.friendId);
    }
}

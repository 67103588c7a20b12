/*
 * Request with no payload (header 2009/6127 only) about a single stamina gift from a friend; Read
 * consumes the same two header shorts and nothing more.
 */
using Net.Package;
using System.Reflection;
using UnityConfig;
using UnityEngine;

// 好友赠送单个体力
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2009_CG_FRIEND_GET_GIVE_RATION_6127 : ProtocolBase
{
    public C2009_CG_FRIEND_GET_GIVE_RATION_6127()
	{
	}

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6127);    // funcId
    }
}

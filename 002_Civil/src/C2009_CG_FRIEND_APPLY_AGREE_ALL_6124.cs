/*
 * Request with no payload that asks to accept every pending friend application; the packet is only
 * the two-short header, group 2009 and function 6124.
 */
using Net.Package;
using System.Reflection;
using UnityConfig;
using UnityEngine;

// 接受全部好友申请
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2009_CG_FRIEND_APPLY_AGREE_ALL_6124 : ProtocolBase
{
    public C2009_CG_FRIEND_APPLY_AGREE_ALL_6124()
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
        wnp.Write((short)6124);    // funcId
    }
}

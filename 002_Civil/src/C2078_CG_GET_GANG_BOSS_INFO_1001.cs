/*
 * Empty request for gang boss information; the packet is header 2078/1001 alone, and Read consumes
 * those two shorts.
 */
using Net.Package;
using System.Reflection;
using UnityConfig;
using UnityEngine;

// 获取帮派boss信息
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2078_CG_GET_GANG_BOSS_INFO_1001 : ProtocolBase
{
    public C2078_CG_GET_GANG_BOSS_INFO_1001()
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
        wnp.Write((short)2078);    // proId
        wnp.Write((short)1001);    // funcId
    }
}

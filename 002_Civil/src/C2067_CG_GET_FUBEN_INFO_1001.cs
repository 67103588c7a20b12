/*
 * Empty request for the fuben information list, sent as header 2067/1001 alone; Read skips those
 * two shorts.
 */
using Net.Package;
using System.Reflection;
using UnityConfig;
using UnityEngine;

// 获取副本信息
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2067_CG_GET_FUBEN_INFO_1001 : ProtocolBase
{
    public C2067_CG_GET_FUBEN_INFO_1001()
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
        wnp.Write((short)2067);    // proId
        wnp.Write((short)1001);    // funcId
    }
}

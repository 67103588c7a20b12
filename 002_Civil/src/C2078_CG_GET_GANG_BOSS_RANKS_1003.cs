/*
 * Empty request for the gang boss ranking, sent as header 2078/1003 only; Read skips those same
 * two shorts.
 */
using Net.Package;
using System.Reflection;
using UnityConfig;
using UnityEngine;

// 获取帮派boss排行榜
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2078_CG_GET_GANG_BOSS_RANKS_1003 : ProtocolBase
{
    public C2078_CG_GET_GANG_BOSS_RANKS_1003()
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
        wnp.Write((short)1003);    // funcId
    }
}

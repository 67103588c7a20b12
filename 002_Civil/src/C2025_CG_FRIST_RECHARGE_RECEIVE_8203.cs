/*
 * Empty request to claim the first-recharge reward, made only of header 2025/8203; Read consumes
 * the same two shorts.
 */
using Net.Package;
using System.Reflection;
using UnityConfig;
using UnityEngine;

// 领取首次充值奖励
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2025_CG_FRIST_RECHARGE_RECEIVE_8203 : ProtocolBase
{
    public C2025_CG_FRIST_RECHARGE_RECEIVE_8203()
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
        wnp.Write((short)2025);    // proId
        wnp.Write((short)8203);    // funcId
    }
}

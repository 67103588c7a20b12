/*
 * Empty request that asks whether the first-recharge event is active; only the 2025/8200 header is
 * written, and Read skips just that header.
 */
using Net.Package;
using System.Reflection;
using UnityConfig;
using UnityEngine;

//检查是否在充值活动中
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2025_CG_FRIST_RECHARGE_CHECK_8200 : ProtocolBase
{
    public C2025_CG_FRIST_RECHARGE_CHECK_8200()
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
        wnp.Write((short)8200);    // funcId
    }
}

/*
 * Request to attack one gang boss, sending an int bossId after header 2078/1007.
 */
using Net.Package;
using System.Reflection;
using UnityConfig;
using UnityEngine;

// 攻击帮派BOSS
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2078_CG_ATTACK_GANG_BOSS_1007 : ProtocolBase
{
    public C2078_CG_ATTACK_GANG_BOSS_1007()
	{
	}
    /** 请求参数 bossId*/
    public int bossId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        // The header is skipped before the int so that the offsets match Write.
        this.bossId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2078);    // proId
        wnp.Write((short)1007);    // funcId
        wnp.Write(this.bossId);
    }
}

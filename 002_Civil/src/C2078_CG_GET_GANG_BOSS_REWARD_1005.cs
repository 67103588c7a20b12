/*
 * Request to claim the reward for one gang boss: header 2078/1005 and then the int bossId; the
 * matching reply class also carries a bossId.
 */
using Net.Package;
using System.Reflection;
using UnityConfig;
using UnityEngine;

// 领取
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2078_CG_GET_GANG_BOSS_REWARD_1005 : ProtocolBase
{
    public C2078_CG_GET_GANG_BOSS_REWARD_1005()
	{
	}
    /** 请求参数 bossId*/
    public int bossId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.bossId = rnp.ReadInt();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2078);    // proId
        wnp.Write((short)1005);    // funcId
        wnp.Write(this.bossId);
    }
}

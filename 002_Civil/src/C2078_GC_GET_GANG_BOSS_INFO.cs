/*
 * Reply with gang boss state: status, remaining attempts, the attack cooldown end time as a long,
 * then a short-prefixed listGangBoss array. Read and Write must keep this order; the list stays
 * last because only its count marks where it ends.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

// 获取帮派boss信息
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2078_GC_GET_GANG_BOSS_INFO : ProtocolBase
{
    public const int CmdKey = 20781002;
    public C2078_GC_GET_GANG_BOSS_INFO()
	{
	}
    /** 返回码 0 OK */
    public short status { get; set; }
    public int leftCount { get; set; }              // 剩余次数
    public long attackCdEndTime { get; set; }       // 冷却结束时间
    public listGangBoss[] gangBossList { get; set; }  // 帮派boss列表

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.leftCount = rnp.ReadInt();
        // A 64-bit value; its time unit is not set here.
        this.attackCdEndTime = rnp.ReadLong();
        int gangBossListCount = (int)rnp.ReadShort();
        this.gangBossList = new listGangBoss[gangBossListCount];
        for (int i = 0; i < gangBossListCount; i++)
        {
            this.gangBossList[i] = new listGangBoss();
            this.gangBossList[i].Read(rnp);
        }
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2078);    // proId
        wnp.Write((short)1002);	// funcId
        wnp.Write(this.status);
        wnp.Write(this.leftCount);
        wnp.Write(this.attackCdEndTime);
        // A null list is written as zero entries and read back as an empty array.
        int gangBossListCount = gangBossList == null ? 0 : gangBossList.Length;
        wnp.Write((short)gangBossListCount);
        for (int i = 0; i < gangBossListCount; i++) {
            this.gangBossList[i].Write(wnp);
        }
    }
}

/*
 * Reply with the gang boss ranking: status, then a short count of listGangBossRank entries, each
 * filled by its own Read. CmdKey 20781004 matches header 2078/1004.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

// 获取帮派boss排行榜
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2078_GC_GET_GANG_BOSS_RANKS : ProtocolBase
{
    public const int CmdKey = 20781004;
    public C2078_GC_GET_GANG_BOSS_RANKS()
	{
	}
    /** 返回码 0 OK */
    public short status { get; set; }
    public listGangBossRank[] gangBossRankList { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        // For example, count 5 creates five new entries that are read back to back, and count 0
        // gives an empty array.
        int gangBossRankListCount = (int)rnp.ReadShort();
        this.gangBossRankList = new listGangBossRank[gangBossRankListCount];
        for (int i = 0; i < gangBossRankListCount; i++)
        {
            this.gangBossRankList[i] = new listGangBossRank();
            this.gangBossRankList[i].Read(rnp);
        }
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2078);    // proId
        wnp.Write((short)1004);	// funcId
        wnp.Write(this.status);
        // A null list sends count 0, so the reader sees an empty ranking.
        int gangBossRankListCount = gangBossRankList == null ? 0 : gangBossRankList.Length;
        wnp.Write((short)gangBossRankListCount);
        for (int i = 0; i < gangBossRankListCount; i++) {
            this.gangBossRankList[i].Write(wnp);
        }
    }
}

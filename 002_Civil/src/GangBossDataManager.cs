/*
 * Caches gang boss data sent by the server, namely the boss info message and the rank list, and
 * answers lookups over them. Initialize reads the gang level and player level needed to open the
 * feature from the common table. The GC_ methods store incoming messages, reward handling marks
 * the matching boss as received in the cached info, and Dispose drops both caches.
 */
using UnityEngine;

/// <summary>
/// 军团boss管理类
/// </summary>
public class GangBossDataManager : IDispose
{
    /// <summary>
    /// 奖励可领取
    /// </summary>
    public const int REWARD_HAS_STATE = 0;
    /// <summary>
    /// 奖励已领取
    /// </summary>
    public const int REQARD_RECEIVE_STATE = 1;

    /// <summary>
    /// boss 未开放 游戏内存中状态
    /// </summary>
    public const int BOSS_CLOSE_STATE = 0;

    /// <summary>
    ///  boss 开放 游戏内存中状态
    /// </summary>
    public const int BOSS_OPEN_STATE = 1;

    /// <summary>
    /// boss 死亡
    /// </summary>
    public const int BOSS_DIE_STATE = 2;

	public GangBossDataManager()
    {
    }

    public listGangBossRank[] BossRankList { get; private set; }
    public C2078_GC_GET_GANG_BOSS_INFO BossInfo { get; private set; }

    /// <summary>
    /// 开放对应的军团等级
    /// </summary>
    public int OpenGangLevel { get; private set; }

    /// <summary>
    /// 开发对应的玩家等级
    /// </summary>
    public int OpenPlayerLevel { get; private set; }
	


    /// <summary>
    /// 实现父类同名函数。
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();

        //加载静态数据
        CommonData data = DATA.GetItemInFileById("common", 2062007) as CommonData;
        // If the entry is missing the level stays 0; a non-numeric val makes int.Parse throw.
        if (data != null)
            OpenGangLevel = int.Parse(data.val);
        data = DATA.GetItemInFileById("common", 2062008) as CommonData;
        if (data != null)
            OpenPlayerLevel = int.Parse(data.val);
    }

 

    public override void Dispose(bool gc = false)
    {
        base.Dispose(gc);
        // With both caches cleared, GetBossList, GetBossInfoById and GetRankInfoByPlayerId return
        // null until new messages arrive.
        BossRankList = null;
        BossInfo = null;
    }

    /// <summary>
    /// 得到军团boss信息
    /// </summary>
    /// <param name="bossId"></param>
    /// <returns></returns>
    public listGangBoss GetBossInfoById(int bossId)
    {
        // Returns null both when no info has arrived and when no boss has this id.
        listGangBoss[] bosslist = GetBossList();
        if (bosslist == null)
        {
            return null;
        }
        for (int i = 0; i < bosslist.Length; i++)
        {
            if (bosslist[i].bossId == bossId)
            {
                return bosslist[i];
            }
        }

        return null;
    }


    public bool IsAllBossDie()
    {
        listGangBoss[] tempBossList = GetBossList();
        // With no info or an empty list every boss counts as dead, so this returns true; otherwise
        // a single boss in any state other than BOSS_DIE_STATE makes it false.
        if (tempBossList == null || tempBossList.Length < 1)
        {
            return true;
        }
        else
        {
            for (int i = 0; i < tempBossList.Length; i++)
            {
                if (tempBossList[i].state != BOSS_DIE_STATE)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// 得到军团boss列表
    /// </summary>
    /// <returns></returns>
    public listGangBoss[] GetBossList()
    {
        // Null until a boss info message with a boss list has been stored.
        if (BossInfo == null || BossInfo.gangBossList == null)
        {
            return null;
        }
        return BossInfo.gangBossList;
    }

    /// <summary>
    /// 通过玩家角色获取玩家排名
    /// </summary>
    /// <param name="playerId"></param>
    /// <returns></returns>
    public listGangBossRank GetRankInfoByPlayerId(long playerId)
    {
        // Null until ranks arrive, and also when the player is not in the list.
        if (BossRankList == null) return null;
        for (int i = 0; i < BossRankList.Length; i++)
        {
            if (BossRankList[i].playerId == playerId)
            {
                return BossRankList[i];
            }
        }
        return null;
    }
    #region 网络活动
    /// <summary>
    /// 获取排行榜
    /// </summary>
    /// <param name="data"></param>
    public void GC_GET_GANG_BOSS_RANKS(C2078_GC_GET_GANG_BOSS_RANKS data)
    {
        // Stores the message array as it is, replacing the previous ranks.
        BossRankList = data.gangBossRankList;
    }

    /// <summary>
    /// 军团boss信息
    /// </summary>
    /// <param name="data"></param>
    public void GC_GET_GANG_BOSS_INFO(C2078_GC_GET_GANG_BOSS_INFO data)
    {
        BossInfo = data;
    }

    /// <summary>
    /// 通知服务器领取奖励
    /// </summary>
    /// <param name="data"></param>
    public void GC_GET_GANG_BOSS_REWARD(C2078_GC_GET_GANG_BOSS_REWARD data)
    {
        listGangBoss boss = GetBossInfoById(data.bossId);
        // Updates the cached boss in place so GetBossList reflects the claim without a new info
        // message; an unknown boss id is ignored.
        if (boss != null)
            boss.isReceive = REQARD_RECEIVE_STATE;
    }
    #endregion
}

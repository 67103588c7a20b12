/*
 * Client-side store for tower mode. Server messages arrive through the GC_TOWER_* methods, and UI
 * code reads the results through the getters. Progress and resources are copied from the system
 * push. Battle, exchange and box reward info arrive per level and are kept in lists, where a new
 * message for the same key replaces the old one. The level count comes from the "tower_level"
 * config when it is loaded and is 36 otherwise. The manager owns a TowerBattleBackData that reads
 * star and level values back from it for before-and-after checks.
 */
using System.Collections.Generic;

public class TowerDataManager : IDispose
{
    /// <summary>
    /// Type codes compared with the value that GetTypeByLevel returns from Tower_levelData.type.
    /// </summary>
    public const int TOWER_LEVEL_TYPE_FIGHT = 1;
    public const int TOWER_LEVEL_TYPE_BUFF = 2;
    public const int TOWER_LEVEL_TYPE_BOX = 3;

    public int MaxLevelNum { get; private set; }        //最大层数
    public int LastLevel { get; private set; }          //目前解锁的最后的层数
    public int CurLevel { get; private set; }           //当前进度
    public int LevelRecord { get; private set; }        //历史记录

    public int Energy { get; private set; }        //体力
    public int Star { get; private set; }            //镶金石
    public int Scrap { get; private set; }    //碎片
    public int Rune { get; private set; }    //图纸
    public int StarBoxId { get; private set; }    //星宝箱id

    /// <summary>
    /// Created in the constructor after Initialize, with this manager passed in as its data source.
    /// </summary>
    public TowerBattleBackData BattlBackDate { get; private set; }

    private C2080_GC_TOWER_SYSTEM towerInfo;
    private C2080_GC_TOWER_BATTLE_INFO battleInfo;
    private List<towerShopList> shopItemList = new List<towerShopList>();
    private List<C2080_GC_TOWER_BATTLE_INFO> battleInfoList = new List<C2080_GC_TOWER_BATTLE_INFO>();
    private List<C2080_GC_TOWER_EXCHANGE_INFO> exchangeInfoList = new List<C2080_GC_TOWER_EXCHANGE_INFO>();
    private List<C2080_GC_TOWER_REWARD_INFO> boxInfoList = new List<C2080_GC_TOWER_REWARD_INFO>();

    public TowerDataManager()
    {
        Initialize();
        BattlBackDate = new TowerBattleBackData(this);
    }

    public override void Initialize() 
    {
        base.Initialize();
        // 36 is the fallback used until the "tower_level" config is loaded; InitDungeonNum
        // overwrites both values from the config.
        MaxLevelNum = 36;
        LastLevel = 36;
        CurLevel = 1;
        InitDungeonNum();
    }


    /// <summary>
    /// Sets MaxLevelNum and LastLevel to the number of rows in "tower_level". It runs again on
    /// every system push, so a config that loads later still takes effect.
    /// </summary>
    private void InitDungeonNum()
    {
        if (!DATA.IsConfigLoaded("tower_level"))
            return;

        Dictionary<int, object> dic = DATA.GetItemsByFilename("tower_level") as Dictionary<int, object>;
        if (dic != null)
        {
            MaxLevelNum = dic.Count;
            LastLevel = MaxLevelNum;
        }
    }

    /// <summary>
    /// Returns 0 when the config is not loaded or the level has no row; 0 matches none of the type
    /// constants.
    /// </summary>
    public int GetTypeByLevel(int towerLevel)
    {
        if (!DATA.IsConfigLoaded("tower_level"))
            return 0;

        Dictionary<int, object> dic = DATA.GetItemsByFilename("tower_level") as Dictionary<int, object>;
        if (dic.ContainsKey(towerLevel))
        {
            return (dic[towerLevel] as Tower_levelData).type;
        }

        return 0;
    }

    /// <summary>
    /// 剩余兑换数量
    /// </summary>
    /// <returns></returns>
    public int GetExchangeCountByLevel(int towerLevel)
    {

        C2080_GC_TOWER_EXCHANGE_INFO info = GlobalData.TowerDataMng.GetExchangeInfo(towerLevel);
        if (info == null)
            return 0;

        int leftNum = 0;
        // Counts the entries not yet bought. For example, three entries with one marked isbought =
        // 1 give 2. No info for the level gives 0.
        for (int i = 0; i < info.exchangeKlasseList.Length; i++)
        {
            if (info.exchangeKlasseList[i].isbought == 0)
                leftNum++;
        }
        return leftNum;
    }

    /// <summary>
    /// Searches the last system push. It returns 1 only when that level and difficulty have cleared
    /// == 1, and 0 in every other case, including before any push arrives. The star is therefore a
    /// 0/1 cleared flag.
    /// </summary>
    public int GetDungeonStar(int level, int dungeonDifficulty)
    {
        if (towerInfo != null)
        {
            foreach (levelClearedList levelInfo in towerInfo.levelClearedList)
            {
                if (levelInfo.level == level)
                {
                    for (int i = 0; i < levelInfo.towerDungeonList.Length; i++)
                    {
                        if (levelInfo.towerDungeonList[i].difficulty == dungeonDifficulty)
                        {
                            return levelInfo.towerDungeonList[i].cleared == 1 ? 1 : 0;
                        }
                    }
                }
            }
        }
        return 0;
    }

    public towerShopList GetShopItemById(int goodsId)
    {
        for (int i = 0; i < shopItemList.Count; i++)
        {
            towerShopList item = shopItemList[i];
            if (item.id == goodsId)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the bought count of a shop item, or 0 for an id that is not in the list.
    /// </summary>
    public int GetBugCountById(int goodsId)
    {
        towerShopList item = GetShopItemById(goodsId);
        if (item != null)
        {
            return item.bought;
        }
        return 0;
    }

    /// <summary>
    /// Linear search that returns the first match. Because each receive replaces the old entry,
    /// each level and difficulty pair has at most one entry.
    /// </summary>
    public C2080_GC_TOWER_BATTLE_INFO GetDungeonInfo(int level, int dungeonDifficulty)
    {
        C2080_GC_TOWER_BATTLE_INFO info = null;
        for (int i = 0; i < battleInfoList.Count; i++)
        {
            info = battleInfoList[i];
            if (info.level == level && info.difficulty == dungeonDifficulty)
            {
                return info;
            }
        }
        return null;
    }


    public C2080_GC_TOWER_EXCHANGE_INFO GetExchangeInfo(int level)
    {
        C2080_GC_TOWER_EXCHANGE_INFO info = null;
        for (int i = 0; i < exchangeInfoList.Count; i++)
        {
            info = exchangeInfoList[i];
            if (info.level == level)
            {
                return info;
            }
        }
        return null;
    }

    public C2080_GC_TOWER_REWARD_INFO GetBoxRewardInfo(int towerLevel)
    {
        C2080_GC_TOWER_REWARD_INFO info = null;
        for (int i = 0; i < boxInfoList.Count; i++)
        {
            info = boxInfoList[i];
            if (info.level == towerLevel)
            {
                return info;
            }
        }
        return null;
    }

    /// <summary>
    /// Keeps the whole message so GetDungeonStar can read levelClearedList, copies progress and
    /// resources into the properties, and recomputes the level count.
    /// </summary>
    public void GC_TOWER_SYSTEM(C2080_GC_TOWER_SYSTEM data)
    {
        towerInfo = data;

        CurLevel = data.currentLevel;
        LevelRecord = data.levelRecord;
        Energy = data.energy;
        Star = data.star;
        Rune = data.rune;
        Scrap = data.scrap;
        StarBoxId = data.starTreasureId;
        InitDungeonNum();
    }

    public void GC_TOWER_BATTLE_INFO(C2080_GC_TOWER_BATTLE_INFO data)
    {
        // The latest battle message is also kept by itself, apart from the per-dungeon list.
        battleInfo = data;

        C2080_GC_TOWER_BATTLE_INFO info = GetDungeonInfo(data.level, data.difficulty);
        if (info != null)
        {
            // The old entry for the same level and difficulty is removed first, so the newest
            // message sits at the end of the list.
            battleInfoList.Remove(info);
        }
        battleInfoList.Add(data);
    }

    public void GC_TOWER_EXCHANGE_INFO(C2080_GC_TOWER_EXCHANGE_INFO data)
    {
        C2080_GC_TOWER_EXCHANGE_INFO info = GetExchangeInfo(data.level);
        if (info != null)
        {
            exchangeInfoList.Remove(info);
        }
        exchangeInfoList.Add(data);
    }
          

    /// <summary>
    /// Only CurLevel moves here; levelClearedList and the other fields keep their values from the
    /// last system push.
    /// </summary>
    public void GC_TOWER_LEVELUP(C2080_GC_TOWER_LEVELUP data)
    {
        CurLevel = data.nextLevel;
    }

    public void GC_TOWER_RESOURCE_INFO(C2080_GC_TOWER_RESOURCE_INFO data)
    {
        Energy = data.energy;
        Scrap = data.scrap;
        Star = data.star;
        Rune = data.rune;
    }

    public void GC_TOWER_STAR_TREASURE(C2080_GC_TOWER_STAR_TREASURE data)
    {
        StarBoxId = data.starId;
    }

    public void GC_TOWER_REWARD_INFO(C2080_GC_TOWER_REWARD_INFO data)
    {
        C2080_GC_TOWER_REWARD_INFO info = GetBoxRewardInfo(data.level);
        if (info != null)
        {
            boxInfoList.Remove(info);
        }
        boxInfoList.Add(data);
    }

    /// <summary>
    /// Updates price, left and total in place on the stored box info. A result for a level with no
    /// stored info is ignored.
    /// </summary>
    public void GC_TOWER_REWARD_RESULT(C2080_GC_TOWER_REWARD_RESULT data)
    {
        C2080_GC_TOWER_REWARD_INFO info = GetBoxRewardInfo(data.level);
        if (info != null)
        {
            info.price = data.price;
            info.left = data.left;
            info.total = data.total;
        }
    }

    public void GC_TOWER_EXCHANGE_RESULT(C2080_GC_TOWER_EXCHANGE_RESULT data)
    {
        C2080_GC_TOWER_EXCHANGE_INFO info = GetExchangeInfo(data.level);
        if (info == null)
            return;

        // Every entry with the matching klasse is marked bought. A level with no exchange info is
        // left unchanged.
        for (int i = 0; i < info.exchangeKlasseList.Length; i++)
        {
            if (info.exchangeKlasseList[i].klasse == data.klasse)
            {
                info.exchangeKlasseList[i].isbought = 1;
            }
        }
    }


    public void GC_TOWER_SHOP_LIST(C2080_GC_TOWER_SHOP_LIST data)
    {
        // Replaces the whole shop list with the one in the message.
        shopItemList.Clear();
        for (int i = 0; i < data.towershopList.Length; i++)
        {
            shopItemList.Add(data.towershopList[i]);
        }
    }

    public void GC_TOWER_SHOP_BUY(C2080_GC_TOWER_SHOP_BUY data)
    {
        towerShopList item = GetShopItemById(data.id);
        // A purchase for an id missing from the list creates an entry at 0 before the increment,
        // so the first buy leaves bought at 1.
        if (item == null)
        {
            item = new towerShopList();
            item.id = data.id;
            item.bought = 0;
            shopItemList.Add(item);
        }
        item.bought++;
    }
}

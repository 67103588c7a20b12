/*
 * Client-side cache of the player's gang. It keeps the gang id, the detailed GangMyVo, the gang
 * log, three mercenary collections and the gang war sync state, and Initialize loads the level,
 * task, icon and map configuration once. Server replies arrive through the Set, Update, Add and
 * Del methods, which either overwrite these fields directly or hand the message on to GangMyVo; a
 * few then broadcast a Messenger event so screens redraw. The getters hand out the live lists and
 * dictionaries rather than copies. GetLevelupVo depends on Initialize having filled levelupData
 * before its first call, because its result is cached.
 */
using System.Collections.Generic;
using Civil.Data.Card;
using Civil.Data.Skill;
using UnityEngine;
//公会与项目属性相关
using System;

public class GangDataManager : IDispose
{

    #region  已有属性
    /// <summary>
    /// Zero or negative means no gang; HasGang and IsMyGang both test for that.
    /// </summary>
    public long gangId; 
    public int gangCoin;
    public bool EnterBattle = false;//是否进入了战斗
    public bool gangMercenaryMark = false;//傭兵头上开关标记
    /// <summary>
    /// Remaining gang coin reported when a mercenary is returned; SetGongBackMercenary is the only
    /// writer shown.
    /// </summary>
    public int GangMercenaryCoin { get; set; }
    /// <summary>
    /// Gang coin credited for the returned mercenary, written together with GangMercenaryCoin by
    /// SetGongBackMercenary.
    /// </summary>
    public int GangRentGangCoin { get; set; }

    /// <summary>
    /// Dispose replaces this with a fresh instance, so a reference kept from GetGangInfo before
    /// Dispose no longer receives later updates.
    /// </summary>
    GangMyVo myGangVo = new GangMyVo();
    private List<GangLogVo> GangLogList = new List<GangLogVo>();
    /// <summary>
    /// Own mercenaries keyed by CardVO.Index, kept in step with gangMyMercenaryList by every
    /// handler that touches either one.
    /// </summary>
    private Dictionary<int, CardVO> GangMyMercenaryDictionary = new Dictionary<int, CardVO>();
    private List<CardVO> gangMyMercenaryList = new List<CardVO>();
    /// <summary>
    /// Black-market mercenaries keyed by CardVO.Id, paired with gangAllMercenaryList.
    /// </summary>
    private Dictionary<int, CardVO> GangAllMercenanryDictionary = new Dictionary<int, CardVO>();
    private List<CardVO> gangAllMercenaryList = new List<CardVO>();
    /// <summary>
    /// Mercenaries for the battle screen; unlike the other two lists it has no dictionary, so
    /// finding a card needs a scan.
    /// </summary>
    private List<CardVO> gangMercenaryList = new List<CardVO>();
    /// <summary>
    /// Log cap used by SetGangLogList. It drops the oldest entry only when Count already exceeds
    /// this value before adding, so with 20 the list settles at 21 entries (21 &gt; 20, remove one,
    /// add one).
    /// </summary>
    public int gangLogCount = 20;
    private Dictionary<int, Gang_levelData> levelupData = new Dictionary<int, Gang_levelData>();
    private Dictionary<int, Gang_taskData> taskData = new Dictionary<int, Gang_taskData>();
    public Dictionary<int, Gang_iconData> gangIconData = new Dictionary<int, Gang_iconData>();
    public GangWarSyncInfo gangWarInfo = new GangWarSyncInfo();
    private GangWarMapInfo.MapInfo mapInfo;
    /// <summary>
    /// Per-level deltas built on the first GetLevelupVo call; null until then.
    /// </summary>
    private List<GangLevelupVO> levelUpList;
    /// <summary>
    /// Worship costs and rewards, built once by GetWorshipVO.
    /// </summary>
    private GangWorshipVO worshipVo;
    public GangWarMapInfo.MapInfo MapInfo
    {
        get { return mapInfo; }
    }

    public Dictionary<int, Gang_taskData> TaskData
    {
        get { return taskData; }
    }

    public bool isGoToGangWar = false;

    public int GameResult;

    public int CurrentSelectPoint;
    public bool isHisRank = false;
    public int IsLeaveTime = 0;

    #endregion

    #region 自加属性
    
    /// <summary>
    /// Each loader returns early when its cache is already filled, so calling this again reloads
    /// nothing.
    /// </summary>
    public override void Initialize()
    {
        parseLevelupData();
        parseTaskData();
        parseGangWarMapInfo();
        GetGangIconList();
    }

    /// <summary>
    /// Non-positive ids are rejected first, so an id of 0 never matches, even while the player has
    /// no gang and gangId is also 0.
    /// </summary>
    public bool IsMyGang(long id)
    {
        if (id <= 0) return false;
        return id == gangId ? true : false;
    }

    public bool HasGang()
    {
        if (gangId <= 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Job is set only by SetMyGangVo or by a job push about this player; before either arrives it
    /// holds the byte default.
    /// </summary>
    public bool IsChairman()
    {
        if (myGangVo.Job == (int)GANG_JOB.GANG_LEADER)
        {
            return true;
        }
        return false;
    }
    #region 黑市傭兵的取得方式
    /// <summary>
    /// These getters return the stored collections themselves, so callers see later handler
    /// updates, and any change a caller makes alters this manager's state.
    /// </summary>
    public List<GangLogVo> GetGangLog()
    {
        return GangLogList;
    }

    public List<CardVO> GetGangMyMercenaryList()
    {
        return gangMyMercenaryList;
    }

    public List<CardVO> GetGangAllMercenanryList()
    {
        return gangAllMercenaryList;
    }

    public Dictionary<int, CardVO> GetGangMyMercenaryDictionary { get { return GangMyMercenaryDictionary; } }

    public Dictionary<int, CardVO> GetGangAllMercenanryVo { get { return GangAllMercenanryDictionary; } }

    public List<CardVO> GetGangMercenaryList()
    {
        return gangMercenaryList;
    }
    #endregion
    #region 设置服务端返回

    //从大厅进入时取得公会信息
    public void SetGangHallInfo(C2035_GC_GET_GANG_HALL dataHall)
    {
        // gangId is copied as sent, so a reply carrying 0 makes HasGang return false.
        this.gangId = dataHall.gangId;
        myGangVo.IconId = dataHall.iconId;
        myGangVo.Name = dataHall.gangName;
        myGangVo.Level = dataHall.gangLevel;
        myGangVo.ChairmanName = dataHall.leaderName;
        myGangVo.CurrentNum = dataHall.gangNum;
        myGangVo.MaxNum = dataHall.gangMaxNum;
        myGangVo.TotalContribute = dataHall.cont;
        myGangVo.gangColor = dataHall.gangColor;
        listLog[] logList = dataHall.logList;
        // Cleared before the null check, so a reply without a log list leaves the log empty.
        GangLogList.Clear();
        if (logList != null)
        {
            for (int i = 0; i < logList.Length; i++)
            {
                listLog LogItem = logList[i];
                GangLogVo GangLogItemVo = new GangLogVo();
                GangLogItemVo.recordTime = LogItem.recordTime;
                // Entries whose template id is missing from gang_log are dropped without notice;
                // the gangLogCount cap is not applied on this path.
                Gang_logData gangLogData = (Gang_logData)DATA.GetItemInFileById("gang_log", LogItem.templateId);
                if(gangLogData!=null)
                {
                    // The template string passes through LS.StrWithCharp, then
                    // GameTextResolve.TextParseKey fills its keys from the entry's textParamsMap.
                    GangLogItemVo.logContent = GameTextResolve.TextParseKey(LS.StrWithCharp(gangLogData.__log), LogItem.textParamsMap);
                    GangLogList.Add(GangLogItemVo);
                }

            }
        }
        // Broadcast only after the log has been rebuilt, so listeners read finished data.
        Messenger.Broadcast(GangEvent.gang_event_refresh_hall_all.ToString());
    }
    //添加一条新的公会日志
    public void SetGangLogList(C2035_GC_GANG_LOG_LINE value)
    {

        GangLogVo GangLogItemVo = new GangLogVo();
        GangLogItemVo.recordTime = value.recordTime;

        Gang_logData gangLogData = (Gang_logData)DATA.GetItemInFileById("gang_log", value.templateId);
        // With an unknown template the line is dropped and no refresh event is sent.
        if(gangLogData==null) return ;
        GangLogItemVo.logContent = GameTextResolve.TextParseKey(LS.StrWithCharp(gangLogData.__log),value.textParamsMap);

        // Trimming happens before the add, so each call removes at most one entry.
        if (GangLogList.Count > gangLogCount)
        {
            GangLogList.Remove(GangLogList[0]);
        }
        GangLogList.Add(GangLogItemVo);
        Messenger.Broadcast(GangEvent.gang_event_refresh_hall_log.ToString());
    }

    //设置公会自由傭兵列表服务器消息返回：
    public void SetGongMyMercenaryList(C2035_GC_GANG_GET_MERCENARY value)
    {
        // A null list means no mercenaries: both collections are emptied and nothing else changes.
        if (value.mercenaryList == null)
        {
            GangMyMercenaryDictionary.Clear();
            gangMyMercenaryList.Clear();
            return;
        }
        // Both collections are rebuilt from scratch, so any card missing from the reply
        // disappears.
        GangMyMercenaryDictionary.Clear();
        gangMyMercenaryList.Clear();
        for (int i = 0; i < value.mercenaryList.Length; i++)
        {
            listMyMercenary mItem = value.mercenaryList[i];
            CardVO cardItem = new CardVO();
            cardItem.Index = mItem.index;
            cardItem.CardModelId = (int)mItem.cardId;
            cardItem.CardQuality = (byte)mItem.quality;
            cardItem.CardGrade = (byte)mItem.grade;
            cardItem.CardStar = (short)mItem.star;
            cardItem.HoldTime = mItem.holdTime;
            cardItem.RentGangCoin = mItem.rentGangCoin;
            cardItem.FixedData =SkillDataManager.GetCardSkill(mItem.cardId);
            gangMyMercenaryList.Add(cardItem);
            // Dictionary.Add throws on a repeated index after the list has already taken the card,
            // so the list ends one entry ahead of the dictionary.
            GangMyMercenaryDictionary.Add(cardItem.Index, cardItem);
        }
    }

    //设置新辟召唤成功后消息返回处理：目前使用：获得自由傭兵，公会傭兵数据
    public void SetGongHoldMercenary(C2035_GC_GANG_HOLD_MERCENARY value)
    {
        // An index already held is ignored, so a repeated reply does not duplicate the card;
        // RentGangCoin is not filled here, unlike in SetGongMyMercenaryList.
        int cardIndex = (int)value.index;
        if (!GangMyMercenaryDictionary.ContainsKey(cardIndex))
        {
            CardVO cardItem = new CardVO();
            cardItem.Index = value.index;
            cardItem.CardModelId = (int)value.cardId;
            cardItem.CardQuality = (byte)value.quality;
            cardItem.CardGrade = (byte)value.grade;
            cardItem.CardStar = (short)value.star;
            cardItem.HoldTime = value.holdTime;
            cardItem.FixedData = SkillDataManager.GetCardSkill(value.cardId);
            gangMyMercenaryList.Add(cardItem);
            GangMyMercenaryDictionary.Add(cardItem.Index, cardItem);
        }
    }

    //设置归还傭兵
    public void SetGongBackMercenary(C2035_GC_GANG_BACK_MERCENARY value)
    {
        int cardIndex = value.index;//傭兵编号
        // An unknown index returns before the coin fields are touched, so GangMercenaryCoin and
        // GangRentGangCoin keep their previous values.
        if (!GangMyMercenaryDictionary.ContainsKey(cardIndex)) return;

        GangMercenaryCoin = value.holdGangCoin;//我剩余公会币
        GangRentGangCoin = value.rentGangCoin;//傭兵添加的公会币

        CardVO mercenaryItem = GangMyMercenaryDictionary[cardIndex];
        //移除两列表的归还成功的傭兵
        GangMyMercenaryDictionary.Remove(cardIndex);
        // Removes the same CardVO that was read from the dictionary, so the list and the
        // dictionary lose the same card.
        gangMyMercenaryList.Remove(mercenaryItem);

    }

    //设置公会黑市傭兵列表服务器消息返回：
    public void SetGongGetAllMercenaryList(C2035_GC_GANG_GET_ALL_MERCENARY value)
    {
        // On a null list the collections are emptied, but GangCoin and gangMercenaryMark keep
        // their old values.
        if (value.mercenaryList == null)
        {
            GangAllMercenanryDictionary.Clear();
            gangAllMercenaryList.Clear();
            return;
        }

        GangAllMercenanryDictionary.Clear();
        gangAllMercenaryList.Clear();
        // Gang coin from this reply is stored on myGangVo; the gangCoin field of this class is not
        // written.
        myGangVo.GangCoin = value.gangCoin;
        // Only mark 1 turns the flag on; any other value turns it off.
        gangMercenaryMark = value.mark == 1 ? true : false;

        for (int i = 0; i < value.mercenaryList.Length; i++)
        {
            listGangMercenary mItem = value.mercenaryList[i];
            CardVO cardItem = new CardVO();
            cardItem.Id = (int)mItem.id;
            cardItem.PlayerName = mItem.playerName;
            cardItem.CardModelId = mItem.cardId;
            cardItem.CardQuality = (byte)mItem.quality;
            cardItem.CardGrade = (byte)mItem.grade;
            cardItem.CardStar = (short)mItem.star;
            cardItem.IsRent = mItem.isRent;
            cardItem.FixedData = SkillDataManager.GetCardSkill(mItem.cardId);
            gangAllMercenaryList.Add(cardItem);
            // Keyed by Id rather than Index; a repeated Id throws in Dictionary.Add after the list
            // has already taken the card.
            GangAllMercenanryDictionary.Add(cardItem.Id, cardItem);

        }
    }

    //设置雇佣他人傭兵成功
    public void SetGangRentMercenary(C2035_GC_GANG_RENT_MERCENARY value)
    {
        int mercenaryId = (int)value.id;
        // An id missing from the black-market dictionary is ignored.
        if (!GangAllMercenanryDictionary.ContainsKey(mercenaryId)) return;
        CardVO cardItem = GangAllMercenanryDictionary[mercenaryId];
        cardItem.IsRent = 1;
    }

    // 设置战斗界面出战傭兵
    public void SetGangMercenary(C2035_GC_GET_GANG_MERCENARY value)
    {
        // Null clears the battle list; otherwise the list is rebuilt from scratch.
        if (value.mercenaryList == null)
        {
            gangMercenaryList.Clear();
            return;
        }
        gangMercenaryList.Clear();
        for (int i = 0; i < value.mercenaryList.Length; i++)
        {
            listGangMercenary mItem = value.mercenaryList[i];
            CardVO cardItem = new CardVO();
            cardItem.Id = (int)mItem.id;
            cardItem.CardModelId = (int)mItem.cardId;
            cardItem.CardQuality = (byte)mItem.quality;
            cardItem.CardGrade = (byte)mItem.grade;
            cardItem.CardStar = (byte)mItem.star;
            cardItem.PlayerName = mItem.playerName;
            cardItem.IsRent = mItem.isRent;
            cardItem.FixedData = SkillDataManager.GetCardSkill(mItem.cardId);
            gangMercenaryList.Add(cardItem);
        }
    }

    //从公会详细界面进入时
    public void SetMyGangVo(C2035_GC_GET_GANG value)
    {
        myGangVo.SetMyGangVo(value);
		// gangId is written through GlobalData.GangDataMng rather than through this, so it lands
		// on whichever instance that global holds.
		GlobalData.GangDataMng.gangId = value.gangId;
    }

    public void SetGangJob(C2035_GC_PUSH_JOB value)
    {
        // Passes the local player's id so GangMyVo can tell whether the push changes the player's
        // own Job.
        myGangVo.SetGangJob(value, GlobalData.PlayerVo.playerId);
    }
    public void DelGangMember(C2035_GC_PUSH_KICK value)
    {
        myGangVo.DelGangMember(value);
    }
    public void AddGangMember(C2035_GC_PUSH_NEW_MEMBER value)
    {
        myGangVo.AddGangMember(value);
    }
    /// <summary>
    /// Settings push: updates icon, notice and colour, and leaves name, level and members
    /// untouched.
    /// </summary>
    public void UpdateSetInfo(C2035_GC_PUSH_GANG_INFO data)
    {
        myGangVo.IconId = data.iconId;
        myGangVo.Notice = data.gangNotice;
        myGangVo.gangColor = data.gangColor;
    }
    //公会图标,颜色    
    public void SetGangIcon(C2035_GC_SET_INFO data)
    {
        myGangVo.IconId = data.iconId;
        myGangVo.gangColor = data.flagColor;
    }

    public void UpdateMemberOnline(C2035_GC_PUSH_ONLINE value)
    {
        myGangVo.UpdateMemberOnline(value);
    }
    public void UpdateMemberInfo(C2035_GC_PUSH_MEMBER_NAME value)
    {
        myGangVo.UpdateMemberInfo(value);
    }
    #endregion
    public GangMyVo GetGangInfo()
    {
        return myGangVo;
    }

    /// <summary>
    /// Returns myGangVo's live member list, which SetMembers clears and refills in place.
    /// </summary>
    public List<GangMemberVo> GetMembers()
    {
        List<GangMemberVo> members = myGangVo.Members;

        return members;
    }

    /// <summary>
    /// Static so GangVo.GetGangListData can call it; IsRequest is true for any non-zero
    /// requestState.
    /// </summary>
    public static GangVo parseGangVo(listGang gangObj)
    {
        GangVo vo = new GangVo
        {
            Id = gangObj.gangId,
            IconId = gangObj.iconId,
            Name = gangObj.gangName,
            Level = gangObj.gangLevel,
            ChairmanLevel = gangObj.leaderLevel,
            ChairmanName = gangObj.leaderName,
            CurrentNum = gangObj.gangNum,
            MaxNum = gangObj.gangMaxNum,
            IsRequest = gangObj.requestState != 0,
            approveRule = gangObj.approveRule
        };
        return vo;
    }

    /// <summary>
    /// Loads gang_level once; rows are stored under their own id, so when two rows share an id the
    /// last one read wins.
    /// </summary>
    void parseLevelupData()
    {
        if (levelupData.Count > 0)
        {
            return;
        }

        Dictionary<int, object> configs = (Dictionary<int, object>)DATA.GetItemsByFilename("gang_level");
        var enumerator = configs.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var item = enumerator.Current;
            Gang_levelData data = (Gang_levelData)item.Value;
            levelupData[data.id] = data;
        }
    }
    /// <summary>
    /// Same load-once pattern for gang_task, exposed through TaskData.
    /// </summary>
    void parseTaskData()
    {
        if (taskData.Count > 0)
        {
            return;
        }

        Dictionary<int, object> configs = (Dictionary<int, object>)DATA.GetItemsByFilename("gang_task");
        var enumerator = configs.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var item = enumerator.Current;
            Gang_taskData data = (Gang_taskData)item.Value;
            taskData[data.id] = data;
        }
    }

    /// <summary>
    /// Same pattern for gang_icon, but it uses Add, so two rows sharing an id throw
    /// ArgumentException.
    /// </summary>
    void GetGangIconList()
    {
        if (gangIconData.Count > 0)
        {
            return;
        }

        Dictionary<int, object> configs = (Dictionary<int, object>)DATA.GetItemsByFilename("gang_icon");
        var enumerator = configs.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var item = enumerator.Current;
            Gang_iconData data = (Gang_iconData)item.Value;
            gangIconData.Add(data.id, data);
        }
    }

    /// <summary>
    /// Parsed once and kept; GangWarCharacterInfo.SetLoc reads it through MapInfo to bound-check
    /// positions.
    /// </summary>
    void parseGangWarMapInfo()
    {
        if (mapInfo == null)
        {
            mapInfo = GangWarMapInfo.ParseMapInfo();
        }
    }
    /// <summary>
    /// Overwrites total contribution and level; GetLevelupVo then returns the entry for the new
    /// level.
    /// </summary>
    public void LevelUp(C2035_GC_GANG_LEVEL_UP obj)
    {
        myGangVo.TotalContribute = obj.cont;
        myGangVo.Level = obj.gangLevel;
    }

    public void SetMembers(C2035_GC_GET_MEMBERS membersInfo)
    {
        myGangVo.SetMembers(membersInfo);
    }

    public void WorshipSuccess(C2035_GC_GANG_WORSHIP data)
    {
        myGangVo.WorshipSuccess(data);
    }

    public void SetDissmissTime(long time)
    {
        myGangVo.DismissTime = time;
    }

    /// <summary>
    /// Resets DismissTime to 0, the same value GangMyVo starts with.
    /// </summary>
    public void CancalDismissTime()
    {
        myGangVo.DismissTime = 0;
    }

    /// <summary>
    /// Built once from gang_worship and cached; later calls return the same object.
    /// </summary>
    public GangWorshipVO GetWorshipVO()
    {
        if (worshipVo == null)
        {
            worshipVo = new GangWorshipVO();
            Dictionary<int, object> configs = (Dictionary<int, object>)DATA.GetItemsByFilename("gang_worship");
            var enumerator = configs.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var item = enumerator.Current;
                Gang_worshipData data = (Gang_worshipData)item.Value;
                OutputDataVO outputDataVO = GlobalData.OutputDataMng.GetNewOutPut(data.outputId.ToString());
                // Only the first output entry of each row is read, and its Number goes through
                // int.Parse, which throws on non-numeric text.
                OutputDataBaseVO dataVO = outputDataVO.NewOwnLists[0];
                // The row id picks the slot: 1 fills the free reward, 2 the gold cost and reward,
                // 3 the diamond cost and reward; other ids are ignored.
                if (data.id == 1)
                {
                    worshipVo.FreeCouldGet = int.Parse(dataVO.Number);
                }
                else if (data.id == 2)
                {
                    ConsumeStruct csm = GlobalData.ConsumeDataMng.GetConsumeById(data.consumeId);
                    worshipVo.NeedGoldNum = csm.consume_gold;
                    worshipVo.GoldCouldGet = int.Parse(dataVO.Number);
                }
                else if (data.id == 3)
                {
                    ConsumeStruct csm = GlobalData.ConsumeDataMng.GetConsumeById(data.consumeId);
                    int id = csm.consume_items[0]; 
                    ConsumeItemStruct cis = GlobalData.ConsumeDataMng.GetConsumeItemById(id);
                    worshipVo.NeedDiamondNum = csm.consume_diamond;
                    worshipVo.DiamondCouldGet = int.Parse(dataVO.Number);
                }
            }
        }
        return worshipVo;
    }

    /// <summary>
    /// Counts gang_shop rows whose gang_level equals level exactly, rescanning the whole table on
    /// every call.
    /// </summary>
    private int GetGoodCount(int level)
    {
        int count = 0;
        Dictionary<int, object> configs = (Dictionary<int, object>)DATA.GetItemsByFilename("gang_shop");
        var enumerator = configs.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var item = enumerator.Current;
            Gang_shopData data = (Gang_shopData)item.Value;
            if (data.gang_level == level)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Builds one delta entry for each step between consecutive levels, then picks the one for the
    /// current level. Example: levels 1 to 5 give four entries; Level 2 gives index 1, the step
    /// from 2 to 3; Level 5 gives index 4, past the end, so null.
    /// </summary>
    public GangLevelupVO GetLevelupVo()
    {
        // The list is built only once. If levelupData was still empty at that moment, the list
        // stays empty and every later call returns null.
        if (levelUpList == null)
        {
            levelUpList = new List<GangLevelupVO>();
            // Levels must be keyed 1 to Count without gaps; a missing key makes levelupData[i] or
            // levelupData[i + 1] throw KeyNotFoundException.
            for (int i = 1; i < levelupData.Count; i++)
            {
                GangLevelupVO vo = new GangLevelupVO();
                Gang_levelData data = (Gang_levelData)levelupData[i];
                Gang_levelData nextData = (Gang_levelData)levelupData[i + 1];
                vo.NumDelta = nextData.count - data.count;
                vo.MissionDelta = nextData.taskCount - data.taskCount;
                // The goods delta counts only the shop rows at the next level; it is not a
                // difference between two levels.
                vo.GoodsDelta = GetGoodCount(i + 1);
                levelUpList.Add(vo);
            }
        }
        int index = myGangVo.Level - 1;
        if (index >= 0 && index < levelUpList.Count)
        {
            return levelUpList[index];
        }
        return null;
    }

    /// <summary>
    /// A level counts as max when the next level has no entry, so any level beyond the table, such
    /// as 99, also returns true.
    /// </summary>
    public bool IsMaxLevel(int level)
    {
        int nextLevel = level + 1;
        if (levelupData.ContainsKey(nextLevel))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Never returns null: an unknown level yields a new default Gang_levelData.
    /// </summary>
    public Gang_levelData GetLevelData(int level)
    {
        if (levelupData.ContainsKey(level))
        {
            return levelupData[level];
        }
        return new Gang_levelData();
    }

    #endregion

    /// <summary>
    /// Resets only the gang detail and the mercenary collections; gangId, gangCoin, the log, the
    /// config caches and gangWarInfo are kept.
    /// </summary>
    public override void Dispose(bool gc = false)
    {
        myGangVo = new GangMyVo();
        GangMyMercenaryDictionary.Clear();
        gangMyMercenaryList.Clear();
        GangAllMercenanryDictionary.Clear();
        gangAllMercenaryList.Clear();
        gangMercenaryList.Clear();
    }

    //取得城池类型
    public void SetConquarType(List<int> typeList, listMemberStronghold[] playerCityList)
    {
        // Null or empty input returns before Clear, so typeList keeps its previous contents.
        if (playerCityList == null) return;
        if (playerCityList.Length == 0) return;
        typeList.Clear();
        City_war_strongholdData cw = new City_war_strongholdData();
        for (int k = 0; k < playerCityList.Length; k++)
        {
            cw = (City_war_strongholdData)DATA.GetItemInFileById("city_war_stronghold", playerCityList[k].strongholdId);
            typeList.Add(cw.strongholdType);
        }
        // The list ends in reverse stronghold order, not sorted as in GangMyVo.SetConquarType.
        typeList.Reverse();

    }


}

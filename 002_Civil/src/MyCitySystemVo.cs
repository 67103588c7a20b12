/*
 * Holds the client state of the city campaign and city war. Initialize loads the city_group,
 * city_chest, city, city_dungeon and gang_color rows into id-keyed dictionaries and a node map,
 * and server messages then update those entries in place. Initialize must run before SetData or
 * any update, since those index the dictionaries directly and throw on unknown ids. SetData opens
 * groups, picks the current dungeon and newest city, then broadcasts an init event. Defender,
 * stronghold, war log and reward lists are refilled or patched from separate messages.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
/// <summary>
/// Flat copy of one sweep reward entry.
/// </summary>
public class SweepGoodItemVo
{
    public int GoodModelId;
    public int GoodNum;
    public byte GoodQuality;
    public long GoodOverTime;
    public SweepGoodItemVo() { }
    /// <summary>
    /// Quality comes from the item definition looked up by id; GoodOverTime is not set here.
    /// </summary>
    public void SetData(RewardList value)
    {
        ItemVo _itemVo = GlobalData.ItemDataMng.GetItemData(value.id);
        _itemVo.numb = value.count;
        GoodModelId = value.id;
        GoodNum = value.count;
        GoodQuality = (byte)_itemVo.quality;
    }
    /// <summary>
    /// Copies all four fields into a new instance.
    /// </summary>
    public SweepGoodItemVo Clone()
    {
        return new SweepGoodItemVo
        {
            GoodModelId = this.GoodModelId,
            GoodNum = this.GoodNum,
            GoodQuality = this.GoodQuality,
            GoodOverTime = this.GoodOverTime,
        };
    }
}
public class CitySystemVo : IDispose
{
    /// <summary>
    /// Set true at the end of SetData and reset by Dispose.
    /// </summary>
    public bool IsInit = false;
    public int CurrentCityDefendStrategosId { get; set; }
    public C3036_GC_PUSH_CITY_ATTACK GC_PUSH_CITY_ATTACK { get; set; }

    public int CurrentCity { get; set; }
    public int CityWarCityId = 0;
    public int currentStrongholdId { get; set; }
    public int crystal { get; set; }
    public int buyVitalityNum { get; set; }
    public int leftBuyVitalityCount { get; set; }
    /// <summary>
    /// Written by UpdateCity and SetCityPlayerList; IsMyOrGangHold, IsMyHold and GetDefendNum
    /// compare the local player against these.
    /// </summary>
    public long curCastellanId { get; set; }
    public long curCastellanGangId { get; set; }
    public int LeftTotalPraiseCount = 0;
    public int curGangIcon { get; set; }
    public string curGangName { get; set; }
    public int cacheGangIcon { get; set; }
    public string cacheGangName { get; set; }
    public int SetIconCDTime = 0;
    public bool isCityWar { get; set; }
    /// <summary>
    /// Recreates every collection and clears cached progress before InitData fills them;
    /// totalSweepVo is replaced after InitData and prepared by InitTotal.
    /// </summary>
    public override void Initialize()
    {
        cityGroupDictionary = new Dictionary<int, CitySystemGroupVo>();
        cityDictionary = new Dictionary<int, CitySystemItemVo>();
        cityDungeonDictionary = new Dictionary<int, CitySystemDungeonVo>();
        citychestDictionary = new Dictionary<int, CitySystemChestVo>();
        dict_bannerVo = new Dictionary<int, CitySystemBannerVo>();
        map = new CitySystemMap();
        sweepCity = 0;
        sweepTimes = 0;
        sweepDictionary = new Dictionary<byte, CitySystemSweepVo>();
        lastestGroup = null;
        CurrentDungeon = null;
        nextGroup = null;
        lastestCity = null;
        PassCity = null;
        totalSweepVo = null;
        GetDenfenseList = new List<CityWarDefenseVo>();
        cityWarAwardList = new List<RewardList>();
        cityWarLogVoList = new List<CityWarLogVo>();
        cityWarStrongHoldList = new List<CityWarStrongHoldVo>();

        InitData();
        totalSweepVo = new CitySystemSweepVo();
        TotalSweepVo.InitTotal();
    }
    private Dictionary<int, CitySystemGroupVo> cityGroupDictionary;
    public Dictionary<int, CitySystemGroupVo> CityGroupDictionary
    {
        get { return cityGroupDictionary; }
    }
    private Dictionary<int, CitySystemItemVo> cityDictionary;
    public Dictionary<int, CitySystemItemVo> CityDictionary
    {
        get { return cityDictionary; }
    }
    private Dictionary<int, CitySystemDungeonVo> cityDungeonDictionary;
    public Dictionary<int, CitySystemDungeonVo> CityDungeonDictionary
    {
        get { return cityDungeonDictionary; }
    }
    private Dictionary<byte, CitySystemSweepVo> sweepDictionary;
    public Dictionary<byte, CitySystemSweepVo> SweepDictionary
    {
        get { return sweepDictionary; }
    }
    private Dictionary<int, CitySystemChestVo> citychestDictionary;
    public Dictionary<int, CitySystemChestVo> CityChsetDictionary
    {
        get { return citychestDictionary; }
    }
    public CitySystemItemVo LastestCity
    {
        get { return lastestCity; }
    }

    public CitySystemSweepVo TotalSweepVo
    {
        get { return totalSweepVo; }
    }
    public long currentStrongholdCount;
    private CitySystemGroupVo nextGroup;
    private CitySystemItemVo lastestCity;
    public CitySystemItemVo PassCity;
    private CitySystemSweepVo totalSweepVo;
    private int sweepCity;
    private short sweepTimes;
    public int SweepCity
    {
        get { return sweepCity; }
    }
    public short SweepTimes
    {
        get { return sweepTimes; }
    }
    private CitySystemGroupVo lastestGroup;
    /// <summary>
    /// Returns the group after the newest open one. With no open group the cached nextGroup is
    /// returned as is (null after Initialize). The cache is reused while it is still ahead of
    /// lastestGroup; otherwise it is looked up as GroupId + 1, so newest group 3 gives group 4, or
    /// null if the table has no group 4.
    /// </summary>
    public CitySystemGroupVo NextGroup
    {
        get
        {
            if (lastestGroup == null)
                return nextGroup;
            if (nextGroup != null && lastestGroup.GroupId < nextGroup.GroupId)
                return nextGroup;
            int nextId = lastestGroup.GroupId + 1;
            nextGroup = cityGroupDictionary.ContainsKey(nextId) ? cityGroupDictionary[nextId] : null;
            return nextGroup;
        }
    }
    public CitySystemDungeonVo CurrentDungeon;
    private CitySystemMap map;
    /// <summary>
    /// Id 0 falls back to banner 1. Ids missing from the cache are loaded from gang_color and
    /// stored under the banner's own Id, so the final lookup relies on that Id equalling the
    /// requested one.
    /// </summary>
    public CitySystemBannerVo GetBannerVo(int bannerId)
    {
        if (bannerId == 0)
        {
            return dict_bannerVo[1];
        }
        if (!dict_bannerVo.ContainsKey(bannerId))
        {
            Gang_colorData _gang_gang_colorData = (Gang_colorData)DATA.GetItemInFileById("gang_color", bannerId);
            CitySystemBannerVo _CitySystemBannerVo = new CitySystemBannerVo(_gang_gang_colorData);
            dict_bannerVo.Add(_CitySystemBannerVo.Id, _CitySystemBannerVo);
        }
        return dict_bannerVo[bannerId];

    }
    public List<CityWarDefenseVo> GetDenfenseList;
    public List<CityWarLogVo> cityWarLogVoList;
    public List<CityWarStrongHoldVo> cityWarStrongHoldList;
    public List<RewardList> cityWarAwardList;
    public Dictionary<int, CitySystemBannerVo> GetDictBannerVos()
    {
        return dict_bannerVo;
    }
    private Dictionary<int, CitySystemBannerVo> dict_bannerVo;
    /// <summary>
    /// Order matters: groups load before cities so each city can link its BelongGroup, and cities
    /// before dungeons so each dungeon can link its BelongCity; a city or dungeon whose parent id
    /// is missing throws KeyNotFoundException. Every city also becomes a map node keyed by city id
    /// before map.Init runs.
    /// </summary>
    private void InitData()
    {
        map = new CitySystemMap();
        var _DAT_city_group = DATA.GetItemsByFilename("city_group") as Dictionary<int, object>;
        var _DAT_city_group_Enumerator = _DAT_city_group.GetEnumerator();
        CityGroupDictionary.Clear();
        while (_DAT_city_group_Enumerator.MoveNext())
        {
            CitySystemGroupVo _CitySystemGroupVo = new CitySystemGroupVo();
            _CitySystemGroupVo.SetData((City_groupData)_DAT_city_group_Enumerator.Current.Value);
            CityGroupDictionary.Add(_CitySystemGroupVo.GroupId, _CitySystemGroupVo);
        }

        var _DAT_city_chest = DATA.GetItemsByFilename("city_chest") as Dictionary<int, object>;
        var _DAT_city_chest_Enumerator = _DAT_city_chest.GetEnumerator();
        CityChsetDictionary.Clear();
        while (_DAT_city_chest_Enumerator.MoveNext())
        {
            CitySystemChestVo _CitySystemChestVo = new CitySystemChestVo();
            _CitySystemChestVo.SetData((City_chestData)_DAT_city_chest_Enumerator.Current.Value);
            CityChsetDictionary.Add(_CitySystemChestVo.Id, _CitySystemChestVo);
        }
        var _DAT_city = DATA.GetItemsByFilename("city") as Dictionary<int, object>;
        var _DAT_city_Enumerator = _DAT_city.GetEnumerator();
        CityDictionary.Clear();
        while (_DAT_city_Enumerator.MoveNext())
        {
            CitySystemItemVo _CitySystemItemVo = new CitySystemItemVo();
            _CitySystemItemVo.SetData((CityData)_DAT_city_Enumerator.Current.Value);
            _CitySystemItemVo.BelongGroup = CityGroupDictionary[_CitySystemItemVo.BaseData.group];
            CityDictionary.Add(_CitySystemItemVo.Id, _CitySystemItemVo);

            var _CitySystemNode = new CitySystemNode();
            _CitySystemNode.ItemVo = _CitySystemItemVo;
            _CitySystemNode.NodeId = _CitySystemItemVo.Id;
            map.Nodes.Add(_CitySystemNode.NodeId, _CitySystemNode);
        }
        map.Init();

        var _DAT_city_dungeon = DATA.GetItemsByFilename("city_dungeon") as Dictionary<int, object>;
        var _DAT_city_dungeon_Enumerator = _DAT_city_dungeon.GetEnumerator();
        CityDungeonDictionary.Clear();
        while (_DAT_city_dungeon_Enumerator.MoveNext())
        {
            CitySystemDungeonVo _CitySystemDungeonVo = new CitySystemDungeonVo();
            _CitySystemDungeonVo.SetData((City_dungeonData)_DAT_city_dungeon_Enumerator.Current.Value);
            _CitySystemDungeonVo.BelongCity = CityDictionary[_CitySystemDungeonVo.BaseData.city];
            CityDungeonDictionary.Add(_CitySystemDungeonVo.Id, _CitySystemDungeonVo);
        }

        //=============== Banner ================
        var _DAT_gang_color = DATA.GetItemsByFilename("gang_color") as Dictionary<int, object>;
        var _DAT_gang_color_Enumerator = _DAT_gang_color.GetEnumerator();
        dict_bannerVo.Clear();
        while (_DAT_gang_color_Enumerator.MoveNext())
        {
            Gang_colorData _gang_gang_colorData = (Gang_colorData)_DAT_gang_color_Enumerator.Current.Value;
            CitySystemBannerVo _CitySystemBannerVo = new CitySystemBannerVo(_gang_gang_colorData);
            dict_bannerVo.Add(_CitySystemBannerVo.Id, _CitySystemBannerVo);
        }
    }
    /// <summary>
    /// Applies the full city snapshot. Each listed group is opened and the one with the highest
    /// GroupId becomes lastestGroup; city, dungeon and chest entries are then updated by id,
    /// throwing on ids absent from the tables.
    /// </summary>
    public void SetData(C3036_GC_GET_CITY data)
    {
        CurrentCity = data.currentCity;
        LeftTotalPraiseCount = data.leftTotalPraiseCount;
        currentStrongholdCount = data.strongholdCount;
        lastestGroup = null;

        for (int i = 0; i < data.cityGroupList.Length; i++)
        {
            listCityGroup _listCityGroup = data.cityGroupList[i];

            CitySystemGroupVo _CitySystemGroupVo = CityGroupDictionary[_listCityGroup.group];
            _CitySystemGroupVo.IsOpen = true;
            if (lastestGroup == null || lastestGroup.GroupId < _CitySystemGroupVo.GroupId)
            {

                lastestGroup = _CitySystemGroupVo;
            }
        }
        for (int i = 0; i < data.citysList.Length; i++)
        {
            listCity _city = data.citysList[i];
            CityDictionary[_city.id].SetData(_city);
        }
        for (int i = 0; i < data.cityDungeonList.Length; i++)
        {
            listCityDungeon _synCityDungeon = data.cityDungeonList[i];
            CityDungeonDictionary[_synCityDungeon.id].SetData(_synCityDungeon);
        }
        for (int i = 0; i < data.cityChestList.Length; i++)
        {
            cityChestList _cityChest = data.cityChestList[i];
            CityChsetDictionary[_cityChest.id].SetData(_cityChest);
        }
        // The current dungeon is the lowest-id dungeon not yet passed; with dungeons 101 to 105
        // and 101 and 102 passed it is 103, and CheckLastCity then picks the newest city.
        var _list = CityDungeonDictionary.Values.Where(i => i.IsPass == false).ToList();


        if (_list.Count > 0)
        {
            CurrentDungeon = _list.OrderBy(i => i.Id).ToList()[0];
            CheckLastCity();
        }
        else
        {
            // When every dungeon is passed, the highest-id passed dungeon is taken and its city
            // becomes lastestCity; with no dungeons at all, indexing the empty list throws.
            CurrentDungeon = CityDungeonDictionary.Values.Where(i => i.IsPass == true).OrderByDescending(i => i.Id).ToList()[0];
            lastestCity = CurrentDungeon.BelongCity;
        }
        IsInit = true;
        // Broadcast after IsInit is set, so listeners see the finished state.
        Messenger.Broadcast(CitySystemModuleEvent.case_box_city_init.ToString());
    }
    /// <summary>
    /// On a player rename, emits GC_UPDATE_CITY_INFO for each held city whose CastellanId equals
    /// the renamed player's id.
    /// </summary>
    public void UpdateHoldCity(C2001_GC_PLAYER_UPDATE_NAME data)
    {
        var _list = CityDictionary.Values.ToList();
        for (int i = 0, imax = _list.Count; i < imax; i++)
        {
            if (_list[i].isHold && _list[i].CastellanId == data.playerId)
                Messenger.Broadcast<CitySystemItemVo>(CitySystemModuleEvent.GC_UPDATE_CITY_INFO.ToString(), _list[i]);
        }
    }
    /// <summary>
    /// lastestCity becomes the lowest-id city not yet open; if every city is open it keeps its old
    /// value. That city is opened only when its group is open and the dungeon just before its first
    /// one is passed or absent, so a first dungeon 201 opens the city once 200 is passed.
    /// </summary>
    private void CheckLastCity()
    {
        var _list = CityDictionary.Values.Where(i => i.IsOpen == false).OrderBy(i => i.Id).ToList();
        if (_list.Count == 0)
        {
            return;
        }
        lastestCity = _list[0];
        if (LastestCity.BelongGroup.IsOpen)
        {
            var _dungeon = LastestCity.GetFirstDugeon();
            var _hasDungeon = CityDungeonDictionary.ContainsKey(_dungeon.Id - 1);
            if (_hasDungeon == false || CityDungeonDictionary[_dungeon.Id - 1].IsPass)
                LastestCity.IsOpen = true;
        }
    }
    /// <summary>
    /// Opens the explored group and makes it lastestGroup even if a higher group was already open,
    /// then re-checks whether the next city can open.
    /// </summary>
    public CitySystemGroupVo OpenGroup(C3036_GC_EXPLORE data)
    {
        CityGroupDictionary[(int)data.id].IsOpen = true;
        lastestGroup = cityGroupDictionary[(int)data.id];
        CheckLastCity();

        return CityGroupDictionary[(int)data.id];
    }
    /// <summary>
    /// Stores the pushed castellan and stronghold count as the current city war values and returns
    /// the updated city.
    /// </summary>
    public CitySystemItemVo UpdateCity(C3036_GC_CITY_PUSH_STRONGHOLD_INFO data)
    {
        currentStrongholdCount = data.strongholdCount;
        curCastellanGangId = data.castellanGangId;
        curCastellanId = data.castellanId;
        CityDictionary[data.cityId].SetPushData(data);
        return CityDictionary[data.cityId];
    }

    /// <summary>
    /// False for unknown ids as well as for unpassed ones.
    /// </summary>
    public bool isPassCityDungeon(int id)
    {
        CitySystemDungeonVo cur = CityDungeonDictionary.ContainsKey(id) ? CityDungeonDictionary[id] : null;
        return cur != null && cur.IsPass;
    }

    /// <summary>
    /// Reads the raw tables rather than the dictionaries, so it does not depend on Initialize; a
    /// missing dungeon or city row yields an empty string.
    /// </summary>
    public string getCityNameByDungeonId(int dungeonId)
    {
        var cityDungeon = DATA.GetItemInFileById("city_dungeon", dungeonId);
        if (cityDungeon == null)
            return string.Empty;
        City_dungeonData cityDungeonData = (City_dungeonData)cityDungeon;
        int cityId = cityDungeonData.city;
        var cityNode = DATA.GetItemInFileById("city", cityId);
        if (cityNode == null)
            return string.Empty;
        CityData newCityData = (CityData)cityNode;
        return newCityData.name;
    }

    /// <summary>
    /// Throws for a dungeon id not in the table.
    /// </summary>
    public CitySystemDungeonVo UpdateDungeon(C3036_GC_UPDATE_CITY_DUN_STAR data)
    {
        CityDungeonDictionary[(int)data.cityDungeon].SetData(data);
        return CityDungeonDictionary[(int)data.cityDungeon];
    }

    /// <summary>
    /// Replaces the sweep results: per-run and total records are cleared first, then each run entry
    /// is built with TotalSweepVo passed alongside and stored by its Times value; a repeated Times
    /// throws on Add.
    /// </summary>
    public void UpdateSweep(C3036_GC_CITY_SWEEP data)
    {
        sweepCity = data.city;
        sweepTimes = data.times;
        SweepDictionary.Clear();
        TotalSweepVo.Clear();
        for (int i = 0, imax = data.citySweepList.Length; i < imax; i++)
        {
            listCitySweep _listCitySweep = data.citySweepList[i];
            CitySystemSweepVo _CitySystemSweepVo = new CitySystemSweepVo();
            _CitySystemSweepVo.SetDataCitySweep(_listCitySweep, TotalSweepVo);
            SweepDictionary.Add(_CitySystemSweepVo.Times, _CitySystemSweepVo);
        }
    }
    /// <summary>
    /// After dungeonId is cleared, CurrentDungeon moves to dungeonId + 1; when no such dungeon
    /// exists nothing changes. If the next dungeon lies in another city whose group is open, that
    /// city is opened, so clearing 105 of city 1 with 106 in city 2 opens city 2.
    /// </summary>
    public void CheckNextDungeon(int dugeonId)
    {
        CitySystemDungeonVo _nowLestDungeon = cityDungeonDictionary[dugeonId];
        int _pass_id = dugeonId + 1;
        bool isExist = cityDungeonDictionary.ContainsKey(_pass_id);
        if (!isExist)
        {
            return;
        }
        CurrentDungeon = cityDungeonDictionary[_pass_id];
        if (CurrentDungeon.BaseData.city != _nowLestDungeon.BaseData.city && CurrentDungeon.BelongCity.BelongGroup.IsOpen)
        {
            CurrentDungeon.BelongCity.IsOpen = true;
        }
    }
    /// <summary>
    /// Copies the current gang icon and name into the cache fields.
    /// </summary>
    public void SetGangIcon()
    {
        cacheGangIcon = curGangIcon;
        cacheGangName = curGangName;
    }

    /// <summary>
    /// Rebuilds the defender and stronghold lists from the hold info and records the city's current
    /// gang and castellan.
    /// </summary>
    public void SetCityPlayerList(C3036_GC_CITY_GET_HOLD_INFO data)
    {
        GetDenfenseList.Clear();
        curGangIcon = data.gangIcon;
        curGangName = data.gangName;
        curCastellanId = data.castellanId;
        curCastellanGangId = data.gangId;
        for (int i = 0, max = data.cityPlayerList.Length; i < max; i++)
        {
            CityWarDefenseVo _city = new CityWarDefenseVo();
            _city.SetDenfense(data.cityPlayerList[i]);
            // denfenseNum and gangSort are sort keys for GetCityWarDenfenseList. The local player
            // gets 100 and others 1. The gang rank uses the city's gang id, not the defender's, so
            // when it is positive every defender gets 60 if that is the player's gang and 2
            // otherwise; with no gang it stays 0.
            if (GlobalData.PlayerVo.IsMyPlayer(data.cityPlayerList[i].playerId))
            {
                _city.denfenseNum = 100;
            }
            else
            {
                _city.denfenseNum = 1;
            }
            if (data.gangId > 0)
            {
                if (GlobalData.GangDataMng.IsMyGang(data.gangId))
                {
                    _city.gangSort = 60;
                }
                else
                {
                    _city.gangSort = 2;
                }
            }
            GetDenfenseList.Add(_city);
        }

        cityWarStrongHoldList.Clear();
        for (int i = 0, max = data.cityStrongholdList.Length; i < max; i++)
        {
            CityWarStrongHoldVo _data = new CityWarStrongHoldVo();
            ListCityStronghold _list = data.cityStrongholdList[i];
            _data.SetData(_list);
            cityWarStrongHoldList.Add(_data);
        }
    }

    /// <summary>
    /// Linear search by stronghold id; null when absent.
    /// </summary>
    public CityWarStrongHoldVo GetStrongHoldDataById(int strongholdId)
    {
        for (int i = 0, max = cityWarStrongHoldList.Count; i < max; i++)
        {
            CityWarStrongHoldVo _strongData = cityWarStrongHoldList[i];
            if (_strongData.id == strongholdId)
            {
                return _strongData;
            }
        }

        return null;
    }
    /// <summary>
    /// Returns 0 when the player or their gang already holds the city. Otherwise counts type 1
    /// strongholds on the player's side: with a gang, those carrying the player's gang id; without
    /// one, those whose positive playerId is the player. Three type 1 strongholds, two with the
    /// player's gang id, give 2.
    /// </summary>
    public int GetDefendNum()
    {
        int num = 0;
        if (IsMyOrGangHold())
        {
            return num;
        }
        int max = cityWarStrongHoldList.Count;
        long gangId = GlobalData.GangDataMng.gangId;
        bool isHasGang = GlobalData.GangDataMng.HasGang();
        for (int i = 0; i < max; i++)
        {
            if (isHasGang)
            {
                if (gangId == cityWarStrongHoldList[i].gangId
                    && cityWarStrongHoldList[i].strongholdType == 1)
                {
                    num++;
                }
            }
            else
            {
                if (GlobalData.PlayerVo.IsMyPlayer(cityWarStrongHoldList[i].playerId)
                    && cityWarStrongHoldList[i].playerId > 0
                    && cityWarStrongHoldList[i].strongholdType == 1)
                {
                    num++;
                }
            }
        }
        return num;
    }
    /// <summary>
    /// True when the castellan gang is the player's gang, or when the castellan id is positive and
    /// equals the player's id.
    /// </summary>
    public bool IsMyOrGangHold()
    {
        if (GlobalData.GangDataMng.IsMyGang(curCastellanGangId))
        {
            return true;
        }
        if (!GlobalData.GangDataMng.IsMyGang(curCastellanGangId))
        {
            long _myId = GlobalData.PlayerVo.playerId;
            if (_myId == curCastellanId && curCastellanId > 0)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Compares ids only, with no positive check, so it is true whenever the player id equals
    /// curCastellanId, including when both are 0.
    /// </summary>
    public bool IsMyHold()
    {
        long _myId = GlobalData.PlayerVo.playerId;
        if (_myId == curCastellanId)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Skips a player already in the defender list, since IsHasPlayerId is true only when the id is
    /// absent. Sort keys follow SetCityPlayerList, except the gang rank here uses the joining
    /// player's own gang id.
    /// </summary>
    public void CityAddPlayer(C3036_GC_PUSH_CITY_ADD_PLAYER data)
    {
        if (!IsHasPlayerId(data.playerId))
        {
            return;
        }
        CityWarDefenseVo _city = new CityWarDefenseVo();
        _city.SetDenfense(data);
        if (GlobalData.PlayerVo.IsMyPlayer(data.playerId))
        {
            _city.denfenseNum = 100;
        }
        else
        {
            _city.denfenseNum = 1;
        }
        if (data.gangId > 0)
        {
            if (GlobalData.GangDataMng.IsMyGang(data.gangId))
            {
                _city.gangSort = 60;
            }
            else
            {
                _city.gangSort = 2;
            }
        }
        GetDenfenseList.Add(_city);
    }
    /// <summary>
    /// Returns true when no defender has this id, and false as soon as one is found.
    /// </summary>
    private bool IsHasPlayerId(long playerId)
    {
        bool isNoExit = true;
        for (int i = 0, max = GetDenfenseList.Count; i < max; i++)
        {
            CityWarDefenseVo _cityWarDefenseData = GetDenfenseList[i];
            if (_cityWarDefenseData.playerId == playerId)
            {
                isNoExit = false;
                break;
            }
        }
        return isNoExit;
    }
    /// <summary>
    /// Removes the first defender with the id; when none match, Remove receives null and removes
    /// nothing.
    /// </summary>
    public void CityRemovePlayer(C3036_GC_PUSH_CITY_REMOVE_PLAYER data)
    {
        CityWarDefenseVo _remove = null;
        for (int i = 0; i < GetDenfenseList.Count; i++)
        {
            CityWarDefenseVo _cityWarDefenseData = GetDenfenseList[i];
            if (_cityWarDefenseData.playerId == data.playerId)
            {
                _remove = _cityWarDefenseData;
                break;
            }
        }
        GetDenfenseList.Remove(_remove);
    }
    /// <summary>
    /// The second OrderByDescending replaces the first as primary key, so defenders sort by
    /// gangSort; LINQ ordering is stable, so ties keep the denfenseNum order and the player (100)
    /// comes before others with the same gangSort.
    /// </summary>
    public List<CityWarDefenseVo> GetCityWarDenfenseList()
    {
        return GetDenfenseList.OrderByDescending(v1 => v1.denfenseNum).OrderByDescending(v2 => v2.gangSort).ToList();
    }
    /// <summary>
    /// Updates the attacker's defender entry with the attack flag and copies the attack info onto
    /// the stronghold; each update is skipped when its id is not found.
    /// </summary>
    public void SetCityPushAttack(C3036_GC_CITY_PUSH_ATTACK_INFO data)
    {
        CityWarDefenseVo _cityWar = IsDenfend(data.attackId);

        if (_cityWar != null)
        {
            _cityWar.playerId = data.attackId;
            _cityWar.isBattle = data.isAttack;
        }

        CityWarStrongHoldVo _strongHolData = GetStrongHoldDataById(data.strongholdId);
        if (_strongHolData != null)
        {
            _strongHolData.SetData(data);
        }
    }
    private CityWarDefenseVo IsDenfend(long playerId)
    {
        CityWarDefenseVo _denfenesVo = null;
        for (int i = 0, max = GetDenfenseList.Count; i < max; i++)
        {
            CityWarDefenseVo _cityWarDefenseData = GetDenfenseList[i];
            if (_cityWarDefenseData.playerId == playerId)
            {
                _denfenesVo = _cityWarDefenseData;
                break;
            }
        }
        return _denfenesVo;
    }
    /// <summary>
    /// Rebuilds the log list, formatting each template from city_war_log with the message's
    /// parameters; entries whose log id has no row are dropped. The reward list is replaced
    /// afterwards.
    /// </summary>
    public void GetWarLogs(C3036_GC_CITY_GET_WAR_LOGS data)
    {
        cityWarLogVoList.Clear();
        for (int i = 0, max = data.cityWarLogList.Length; i < max; i++)
        {
            listCityWarLog _list = data.cityWarLogList[i];
            CityWarLogVo vo = new CityWarLogVo();
            vo.recordTime = _list.logTime;
            City_war_logData _city_war_log = (City_war_logData)DATA.GetItemInFileById("city_war_log", _list.logId);
            if (_city_war_log != null)
            {
                vo.logContent = GameTextResolve.TextParseKey(LS.StrWithCharp(_city_war_log.__log), _list.textParamsMap);
                cityWarLogVoList.Add(vo);
            }
        }

        SetCityWarAwardList(data.rewardList);
    }
    /// <summary>
    /// Rewards are replaced even when the log row is missing. One entry is dropped from the front
    /// when the list held more than 20 before the add, so once it reaches 21 entries it stays at
    /// 21.
    /// </summary>
    public void CityAddWarLogs(C3036_GC_PUSH_CITY_ADD_WAR_LOG data)
    {
        SetCityWarAwardList(data.rewardList);
        int cityWarLogVoCount = cityWarLogVoList.Count;
        CityWarLogVo vo = new CityWarLogVo();
        vo.recordTime = data.logTime;
        City_war_logData _city_war_log = (City_war_logData)DATA.GetItemInFileById("city_war_log", data.logId);
        if (_city_war_log == null)
        {
            return;
        }
        if (cityWarLogVoCount > 20)
        {
            cityWarLogVoList.Remove(cityWarLogVoList[0]);
        }
        cityWarLogVoList.Add(vo);
    }
    /// <summary>
    /// Replaces cityWarAwardList with the entries of the array, in order.
    /// </summary>
    private void SetCityWarAwardList(RewardList[] data)
    {
        cityWarAwardList.Clear();
        for (int i = 0, max = data.Length; i < max; i++)
        {
            RewardList _list = data[i];
            cityWarAwardList.Add(_list);
        }
    }
    public bool IsHasAward()
    {
        if (cityWarAwardList.Count > 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Only clears IsInit; collections stay until the next Initialize recreates them.
    /// </summary>
    public override void Dispose(bool gc = false)
    {
        IsInit = false;
    }
}

/// <summary>
/// One city defender; denfenseNum and gangSort are set by CitySystemVo for ordering.
/// </summary>
public class CityWarDefenseVo
{
    public CityWarDefenseVo() { }
    public long playerId;
    public string name;
    public int iconId;
    public int level;
    public byte isBattle;
    public int denfenseNum;
    public long gangId;
    public int gangSort;
    public void SetDenfense(ListCityPlayer data)
    {
        playerId = data.playerId;
        name = data.name;
        iconId = data.iconId;
        level = data.level;
        isBattle = data.isBattle;
        gangId = data.gangId;
    }
    public void SetDenfense(C3036_GC_PUSH_CITY_ADD_PLAYER data)
    {
        playerId = data.playerId;
        name = data.name;
        iconId = data.iconId;
        level = data.level;
        isBattle = data.isBattle;
        gangId = data.gangId;
    }
}
public class CityWarLogVo
{
    public CityWarLogVo() { }

    public long recordTime { get; set; }

    public string logContent { get; set; }

}
/// <summary>
/// The three SetData overloads each overwrite a different subset of fields: the full list entry,
/// the occupant from a stronghold push, and the attack state from an attack push.
/// </summary>
public class CityWarStrongHoldVo
{
    public int id;
    public long playerId;
    public long gangId;
    public string playerName;
    public int strongholdType;
    public int index;
    public int playerIconId;
    public string attackName;
    public byte isFire;
    public string gangName;
    public int gangIcon;
    public long attackId;
    public long attackGangId;
    public CityWarStrongHoldVo() { }

    public void SetData(ListCityStronghold data)
    {
        id = data.id;
        playerId = data.playerId;
        gangId = data.gangId;
        playerName = data.playerName;
        strongholdType = data.strongholdType;
        index = data.index;
        playerIconId = data.playerIconId;
        attackName = data.attackName;
        isFire = data.isFire;
        gangName = data.gangName;
        gangIcon = data.gangIcon;
        attackId = data.attackId;
        attackGangId = data.attackGangId;
    }

    /// <summary>
    /// Leaves id and the attack fields untouched, so the entry keeps its stronghold id.
    /// </summary>
    public void SetData(C3036_GC_CITY_PUSH_STRONGHOLD_INFO data)
    {
        playerId = data.playerId;
        gangId = data.playerGangId;
        playerIconId = data.playerIconId;
        playerName = data.name;
        gangName = data.gangName;
        gangIcon = data.gangIcon;
    }
    public void SetData(C3036_GC_CITY_PUSH_ATTACK_INFO data)
    {
        id = data.strongholdId;
        attackName = data.attackName;
        isFire = data.isAttack;
        attackId = data.attackId;
        attackGangId = data.attackGangId;
    }
}

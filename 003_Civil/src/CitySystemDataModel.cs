/*
 * Client-side message layer for the city, exploration and city-war features. Init registers one
 * GC_ handler per response or push id with NetService. Each handler casts the payload and returns
 * early when DealStatus(status, true) returns true; otherwise it writes the result into GlobalData
 * stores (CitySystemVo, CityDiscoveryDataMng, Strategosvo, PlayerVo, Chatvo), then either
 * broadcasts a Messenger event or calls an already-open window directly. The CG_ methods build a
 * request object from their arguments and hand it to NetService.Send. The class keeps one piece of
 * state between calls: CG_CITY_EMBATTLE fills tempHoldCards, and GC_CITY_EMBATTLE later applies
 * those ids, so the request must go out before its reply is handled.
 */
using System;
using System.Collections.Generic;


public class CitySystemDataModel : BaseDataModel
{
    public CitySystemDataModel() { }

    /// <summary>
    /// Shared instance for callers. The constructor is also public, so nothing here stops other
    /// instances from being created.
    /// </summary>
    public static readonly CitySystemDataModel Instance = new CitySystemDataModel();

    /// <summary>
    /// Binds each message id to its handler, and must run before replies arrive or they reach no
    /// handler here. Each handler is looked up by id, so the order of these calls has no effect.
    /// </summary>
    public void Init()
    {
        NetService.Add(30361002, GC_GET_CITY);
        NetService.Add(30361004, GC_EXPLORE);
        NetService.Add(30361006, GC_CITY_DUNGEON);
        NetService.Add(30361007, GC_CITY_DUNGEON_RESULT);
        NetService.Add(30361009, GC_CITY_SWEEP);
        NetService.Add(30361010, GC_UPDATE_CITY_DUN_STAR);
        NetService.Add(30361011, GC_UPDATE_CITY_INFO);
        NetService.Add(30361014, GC_EXPLORE_CITY);
        NetService.Add(30361016, GC_MANY_EXPLORE_CITY);
        NetService.Add(30361018, GC_CITY_GET_HOLD_INFO);
        NetService.Add(30361020, GC_CITY_GET_STRONGHOLD_INFO);
        NetService.Add(30361022, GC_CITY_SET_HOLD_STRATEGOS);
        NetService.Add(30361024, GC_GET_EMBATTLE_INFO);
        NetService.Add(30361026, GC_CITY_EMBATTLE);
        NetService.Add(30361028, GC_ATTACK_CITY);
        NetService.Add(30361030, GC_CITY_GET_PRAISE_INFO);
        NetService.Add(30361032, GC_CITY_PRAISE);
        NetService.Add(30361034, GC_SET_CITY_NOTICE);
        NetService.Add(30361036, GC_RECEIVE_CITY_CHEST);
        NetService.Add(30361038, GC_GET_EXPLORE_INFO);
        NetService.Add(30361040, GC_BUY_EXPLORE_COUNT);
        NetService.Add(30361042, GC_GIVE_UP_STRONGHOLD);
        NetService.Add(30361044, GC_FIGHT_CONSUME_BUY);
        NetService.Add(30361046, GC_CITY_USE_VITALITY);
        NetService.Add(30361048, GC_CITY_BUY_VILATILY);
        NetService.Add(30361050, GC_CITY_GET_GOODS_LIST);
        NetService.Add(30361052, GC_CITY_BUY_GOODS);
        NetService.Add(30361054, GC_CITY_GET_WAR_LOGS);
        NetService.Add(30361056, GC_CITY_GET_HOLD_REWARDS);
        NetService.Add(30361058, GC_PUSH_CITY_ATTACK);
        NetService.Add(30361064, GC_PUSH_CITY_ICON);
        NetService.Add(30361060, GC_CITY_PUSH_STRONGHOLD_INFO);
        NetService.Add(30361062, GC_CITY_SEND_HORN);
        NetService.Add(30361068, GC_PUSH_CITY_ADD_PLAYER);
        NetService.Add(30361070, GC_PUSH_CITY_REMOVE_PLAYER);
        NetService.Add(30361072, GC_PUSH_CITY_ADD_WAR_LOG);
        NetService.Add(30361074, GC_CITY_GET_BUY_VILATILY);
        NetService.Add(30361078, GC_GET_HOLD_STRATEGOS);
        NetService.Add(30361080, GC_CITY_PUSH_ATTACK_INFO);
        NetService.Add(30361076, GC_CITY_MESSAGE);
    }

    /// <summary>
    /// Lazily built array of twelve boxed zeros that ClearTemp reuses on every call.
    /// </summary>
    private object[] objects;
    /// <summary>
    /// Card ids from the most recent CG_CITY_EMBATTLE request. The reply does not echo the cards,
    /// so GC_CITY_EMBATTLE takes the lineup from here.
    /// </summary>
    private int[] tempHoldCards = new int[12];

    /// <summary>
    /// Sends an embattle request in which all twelve card slots are 0 for the given strategos. Once
    /// the reply succeeds, the current strategos's city-war card list is all zeros.
    /// </summary>
    public void ClearTemp(int strategosid)
    {
        if(objects == null)
        {
            objects = new object[12];
            for(int i = 0; i < 12; i++)
            {
                // The value is boxed as int on purpose, because CG_CITY_EMBATTLE unboxes each
                // element with (int) and a boxed value of any other type would throw
                // InvalidCastException.
                objects[i] = 0;
            }
        }
        CG_CITY_EMBATTLE(strategosid,objects);
    }

    private void GC_GET_CITY(object obj)
    {
        C3036_GC_GET_CITY data = (C3036_GC_GET_CITY)obj;
        if (DealStatus(data.status, true))
            return;
        // Stores the whole city snapshot before the broadcast, so listeners read the new data.
        GlobalData.CitySystemVo.SetData(data);
        Messenger.Broadcast(CitySystemModuleEvent.CITY_EXPLORE_UPDATE.ToString());
        //判断是否第一次进入城地图
        CityInnerPanel window = WindowStack.Instance.GetWindow(WindowResId.CityInnerPanel) as CityInnerPanel;
        // The city-map audio is requested only when the inner city panel is not currently held by
        // the window stack.
        if (window == null)
        {
            Util.Instance.GetBigMapAudio();
        }
    }

    private void GC_EXPLORE(object obj)
    {
        C3036_GC_EXPLORE data = (C3036_GC_EXPLORE)obj;
        if (DealStatus(data.status, true))
            return;
        // OpenGroup applies the reply and returns the group that listeners receive in the final
        // broadcast.
        CitySystemGroupVo groupVo = GlobalData.CitySystemVo.OpenGroup(data);
        foreach (var item in GlobalData.CitySystemVo.CityChsetDictionary)
        {
            // Only the first chest whose group matches is reset to isReceive 0, because the loop
            // breaks there. The group update below is broadcast even when no chest matches.
            if (item.Value.BaseData.cityGroupId == data.id)
            {
                item.Value.isReceive = 0;
                Messenger.Broadcast(CitySystemModuleEvent.CITY_STATUS_UPDATE.ToString());
                break;
            }
        }
        Messenger.Broadcast<CitySystemGroupVo>(CitySystemModuleEvent.CITY_GROUP_UPDATE.ToString(), groupVo);
    }

    /// <summary>
    /// Runs only the status check and changes no state.
    /// </summary>
    private void GC_CITY_DUNGEON(object obj)
    {
        C3036_GC_CITY_DUNGEON data = (C3036_GC_CITY_DUNGEON)obj;
        if (DealStatus(data.status, true))
            return;
    }

    private void GC_CITY_DUNGEON_RESULT(object obj)
    {
        C3036_GC_CITY_DUNGEON_RESULT data = (C3036_GC_CITY_DUNGEON_RESULT)obj;
        if (DealStatus(data.status, true))
            return;
        // Only a result of 1 counts as a win. Any other value is logged as a failure and returns
        // without changing dungeon or chest state.
        bool isWin = data.result == 1;
        if(!isWin)
        {
            //SDK统计_关卡失败
            SDKLogData.StageFailed(data.cityDungeon, SDKLogStageType.stageType_CityDungeon);
            return;
        }
        //SDK统计_关卡完成
        SDKLogData.StageCompleted(data.cityDungeon, SDKLogStageType.stageType_CityDungeon);

        // The dictionary indexer throws KeyNotFoundException if the reported dungeon id is not
        // loaded.
        CitySystemDungeonVo vo = GlobalData.CitySystemVo.CityDungeonDictionary[data.cityDungeon];
        vo.IsPass = true;
        GlobalData.CitySystemVo.CheckNextDungeon(data.cityDungeon);
        // Read after CheckNextDungeon, so this is the current dungeon's city as that call leaves
        // it.
        var currentVo = GlobalData.CitySystemVo.CurrentDungeon.BelongCity;
        // The object casts force a reference comparison and skip any overloaded ==. For example,
        // if clearing the last dungeon of city A moves the current dungeon into city B, then A
        // gets isJustPass and becomes PassCity.
        if ((object)currentVo != (object)vo.BelongCity)
        {
            vo.BelongCity.isJustPass = true;
            GlobalData.CitySystemVo.PassCity = vo.BelongCity;
        }

        foreach (CitySystemChestVo item in GlobalData.CitySystemVo.CityChsetDictionary.Values)
        {
            // The first chest tied to this dungeon is set to Success, which means it can now be
            // claimed. GC_RECEIVE_CITY_CHEST later moves it to HasAward.
            if (item.BaseData.dungeonId == data.cityDungeon)
            {
                item.isReceive = (int)ReceiveRewardCode.Success;
                Messenger.Broadcast(CitySystemModuleEvent.CITY_STATUS_UPDATE.ToString());
                break;
            }
        }

        // Listeners receive the dungeon id just cleared.
        Messenger.Broadcast<int>(CitySystemModuleEvent.CHECK_NEW_CITY.ToString(), data.cityDungeon);
    }

    private void GC_CITY_SWEEP(object obj)
    {
        C3036_GC_CITY_SWEEP data = (C3036_GC_CITY_SWEEP)obj;
        if (DealStatus(data.status, true))
            return;

        GlobalData.CitySystemVo.UpdateSweep(data);

        // Direct cast, so the window that OpenWindow returns for this id must be a
        // SweepResultPanel. It opens above whatever window is on top.
        SweepResultPanel window = (SweepResultPanel)WindowStack.Instance.OpenWindow(WindowResId.SweepResultPanel, WindowStack.Instance.CurrentTopWindow, false);
        // Passes CitySystemPanel as the source window id.
        window.Show((int)WindowFromId.CitySystemPanel);
    }
    

    private void GC_UPDATE_CITY_DUN_STAR(object obj)
    {
        C3036_GC_UPDATE_CITY_DUN_STAR data = (C3036_GC_UPDATE_CITY_DUN_STAR)obj;
        if (DealStatus(data.status, true))
            return;
        // UpdateDungeon applies the new star data and returns the dungeon vo sent to award
        // listeners.
        CitySystemDungeonVo vo = GlobalData.CitySystemVo.UpdateDungeon(data);
        Messenger.Broadcast<CitySystemDungeonVo>(CitySystemModuleEvent.DUNGEON_AWARD_UPDATE.ToString(), vo);
    }

    /// <summary>
    /// Runs only the status check and changes no state.
    /// </summary>
    private void GC_UPDATE_CITY_INFO(object obj)
    {
        C3036_GC_UPDATE_CITY_INFO data = (C3036_GC_UPDATE_CITY_INFO)obj;
        if (DealStatus(data.status, true))
            return;
    }

    private void GC_EXPLORE_CITY(object obj)
    {
        C3036_GC_EXPLORE_CITY data = (C3036_GC_EXPLORE_CITY)obj;
        if (DealStatus(data.status, true))
            return;
        // The server's explore count replaces the local one. The main view is refreshed before the
        // single-result event carrying the packet.
        GlobalData.CityDiscoveryDataMng.exploreCount = data.exploreCount;
        Messenger.Broadcast(CityDiscoveryEvent.CITY_DISCOVERY_MAIN.ToString());
        Messenger.Broadcast<C3036_GC_EXPLORE_CITY>(CityDiscoveryEvent.CITY_DISCOVERY_RES.ToString(), data);
    }

    private void GC_MANY_EXPLORE_CITY(object obj)
    {
        C3036_GC_MANY_EXPLORE_CITY data = (C3036_GC_MANY_EXPLORE_CITY)obj;
        if (DealStatus(data.status, true))
            return;
        // Batch result. The result event has no payload, so listeners read the outcome from
        // CityDiscoveryDataMng after UpdateSweep has stored it.
        GlobalData.CityDiscoveryDataMng.UpdateSweep(data);
        Messenger.Broadcast(CityDiscoveryEvent.CITY_DISCOVERY_MAIN.ToString());
        Messenger.Broadcast(CityDiscoveryEvent.CITY_DISCOVERY_MORE_RES.ToString());
    }

    private void GC_CITY_GET_HOLD_INFO(object obj)
    {
        C3036_GC_CITY_GET_HOLD_INFO data = (C3036_GC_CITY_GET_HOLD_INFO)obj;
        if(DealStatus(data.status, true))
            return;
        // The player list is stored before the panel-open event, which also carries the raw
        // packet.
        GlobalData.CitySystemVo.SetCityPlayerList(data);
        Messenger.Broadcast<C3036_GC_CITY_GET_HOLD_INFO>(CityWarEvent.OPEN_CITY_HOLD_PANEL.ToString(),data);
    }

    private void GC_CITY_GET_STRONGHOLD_INFO(object obj)
    {
        C3036_GC_CITY_GET_STRONGHOLD_INFO data = (C3036_GC_CITY_GET_STRONGHOLD_INFO)obj;
        if (DealStatus(data.status, true))
            return;
        // Nothing is stored. The packet goes straight to the panel listener.
        Messenger.Broadcast<C3036_GC_CITY_GET_STRONGHOLD_INFO>(CityWarEvent.OPEN_HOLD_STRATEGOS_PANEL.ToString(), data);
    }

    private void GC_CITY_SET_HOLD_STRATEGOS(object obj) //发送调整武将卡组
    {
        C3036_GC_CITY_SET_HOLD_STRATEGOS data = (C3036_GC_CITY_SET_HOLD_STRATEGOS)obj;
        if (DealStatus(data.status, true))
            return;
    }

    /// <summary>
    /// The data is stored before the open event, so the embattle panel sees both the remaining
    /// vitality purchases and the card list.
    /// </summary>
    private void GC_GET_EMBATTLE_INFO(object obj)
    {
        C3036_GC_CITY_GET_EMBATTLE_INFO data = obj as C3036_GC_CITY_GET_EMBATTLE_INFO;
        if (DealStatus(data.status, true))
            return;
        GlobalData.CitySystemVo.leftBuyVitalityCount=data.leftBuyVitalityCount;
        var vo = GlobalData.Strategosvo.CurrentStrategos;
        vo.SetCityWarCardList(data);
        Messenger.Broadcast(CitySystemModuleEvent.CITY_STRATEGOS_EMBATTLE_OPEN.ToString());
    }

    private void GC_CITY_EMBATTLE(object obj) //调整武将卡组
    {
        C3036_GC_CITY_EMBATTLE data = obj as C3036_GC_CITY_EMBATTLE;
        if (DealStatus(data.status, true))
            return;

        // Applies to whichever strategos is current, not to the strategosId sent in the request.
        var vo = GlobalData.Strategosvo.CurrentStrategos;
        vo.HoldSword = data.sword;
        // The cards come from tempHoldCards, which holds whatever the last CG_CITY_EMBATTLE sent.
        // If two embattle requests overlap, both replies apply the later lineup.
        vo.SetCityWarCardList(tempHoldCards);

        Messenger.Broadcast(CitySystemModuleEvent.CITY_STRATEGOS_EMBATTLE_UPDATE.ToString());
    }

    private void GC_ATTACK_CITY(object obj)
    {
        C3036_GC_ATTACK_CITY data = (C3036_GC_ATTACK_CITY)obj;
        if (DealStatus(data.status, true))
            return;
        // Nothing in this class sets the flag back to false.
        GlobalData.CitySystemVo.isCityWar = true;
    }


    private void GC_CITY_GET_PRAISE_INFO(object obj) //点击赞查询信息
    {
        C3036_GC_CITY_GET_PRAISE_INFO data = obj as C3036_GC_CITY_GET_PRAISE_INFO;
        if (DealStatus(data.status, true))
            return;
        GlobalData.CitySystemVo.LeftTotalPraiseCount = data.leftPraiseCount;
        // The city comes from CurrentCity, not from the packet. The indexer throws if that id is
        // missing from CityDictionary.
        int cityId = GlobalData.CitySystemVo.CurrentCity;
        GlobalData.CitySystemVo.CityDictionary[cityId].CanPraise = false;
        Messenger.Broadcast<C3036_GC_CITY_GET_PRAISE_INFO>(CityWarEvent.OPEN_CITY_LIKE_PANEL.ToString(),data);
    }

    private void GC_CITY_PRAISE(object obj)  //点击赞   推送协议
    {
        C3036_GC_CITY_PRAISE data = obj as C3036_GC_CITY_PRAISE;
        if (DealStatus(data.status, true))
            return;
        // The packet's praiseCount becomes the remaining total, replacing the value that
        // GC_CITY_GET_PRAISE_INFO set.
        GlobalData.CitySystemVo.LeftTotalPraiseCount = data.praiseCount;
        Messenger.Broadcast<C3036_GC_CITY_PRAISE>(CityWarEvent.GET_PRAISE_REWARD.ToString(),data);
    }

    private void GC_SET_CITY_NOTICE(object obj)
    {
        C3036_GC_SET_CITY_NOTICE data = obj as C3036_GC_SET_CITY_NOTICE;
        if (DealStatus(data.status, true))
            return;
        // Nothing is stored. The packet is forwarded to the notice listener.
        Messenger.Broadcast<C3036_GC_SET_CITY_NOTICE>(CityWarEvent.SAVE_GANG_NOTICE.ToString(),data);
    }

    private void GC_RECEIVE_CITY_CHEST(object obj)
    {
        C3036_GC_RECEIVE_CITY_CHEST data = (C3036_GC_RECEIVE_CITY_CHEST)obj;
        if (DealStatus(data.status, true))
            return;
        foreach (CitySystemChestVo item in GlobalData.CitySystemVo.CityChsetDictionary.Values)
        {
            // Only the first chest with a matching id becomes HasAward. The discovery chest event
            // below is sent even if no chest matches.
            if (item.Id == data.id)
            {
                item.isReceive =(int)ReceiveRewardCode.HasAward;
                Messenger.Broadcast(CitySystemModuleEvent.CITY_STATUS_UPDATE.ToString());
                break;
            }
        }
        Messenger.Broadcast(CityDiscoveryEvent.CITY_DISCOVERY_CHEST.ToString());
    }

    private void GC_GET_EXPLORE_INFO(object obj)
    {
        C3036_GC_GET_EXPLORE_INFO data = (C3036_GC_GET_EXPLORE_INFO)obj;
        if (DealStatus(data.status, true))
            return;
        // UpdateBuyInfo stores the explore purchase info, and the main discovery view then redraws
        // from it.
        GlobalData.CityDiscoveryDataMng.UpdateBuyInfo(data);
        Messenger.Broadcast(CityDiscoveryEvent.CITY_DISCOVERY_MAIN.ToString());
    }

    private void GC_BUY_EXPLORE_COUNT(object obj)
    {
        C3036_GC_BUY_EXPLORE_COUNT data = (C3036_GC_BUY_EXPLORE_COUNT)obj;
        if (DealStatus(data.status, true))
            return;
        // The server's count replaces the local one rather than being added to it.
        GlobalData.CityDiscoveryDataMng.exploreCount = data.exploreCount;
        Messenger.Broadcast(CityDiscoveryEvent.CITY_DISCOVERY_MAIN.ToString());
    }

    /// <summary>
    /// Runs only the status check and changes no state.
    /// </summary>
    private void GC_GIVE_UP_STRONGHOLD(object obj)
    {
        C3036_GC_GIVE_UP_STRONGHOLD data = obj as C3036_GC_GIVE_UP_STRONGHOLD;
        if (DealStatus(data.status, true))
            return;
    }

    private void GC_FIGHT_CONSUME_BUY(object obj)
    {
        C3036_GC_FIGHT_CONSUME_BUY data = obj as C3036_GC_FIGHT_CONSUME_BUY;
        if (DealStatus(data.status, true))
            return;
        // No state is stored. Listeners only learn that the purchase succeeded.
        Messenger.Broadcast(CitySystemModuleEvent.FIGHT_CONSUME_BUY_UPDATE.ToString());
    }

    private void GC_CITY_USE_VITALITY(object obj)
    {
        C3036_GC_CITY_USE_VITALITY data = obj as C3036_GC_CITY_USE_VITALITY;
        if (DealStatus(data.status, true))
            return;
        // Looked up by model id. A null result here would throw on the next line.
        var cardVo = GlobalData.PlayerVo.GetCardVoByModelId(data.cardId);
        cardVo.orginVitality = data.vitality;
        // Real vitality is recomputed from the server's base plus the local change: with vitality
        // 40 and changeVitality 10, realVitality becomes 50.
        cardVo.realVitality = cardVo.orginVitality + cardVo.changeVitality;
        Messenger.Broadcast(CityWarEvent.EMBATTLE_REFRESH_VITALITY.ToString());
    }

    private void GC_CITY_BUY_VILATILY(object obj)
    {
        C3036_GC_CITY_BUY_VILATILY data = obj as C3036_GC_CITY_BUY_VILATILY;
        if (DealStatus(data.status, true))
            return;
        GlobalData.CitySystemVo.buyVitalityNum = data.buyCount;
        GlobalData.CitySystemVo.leftBuyVitalityCount = data.leftBuyVitalityCount;
        // No Messenger event is sent, so only this panel, and only when it is open, shows the new
        // counts.
        CityWarVitalityPanel window = WindowStack.Instance.GetWindow(WindowResId.CityWarVitalityPanel) as CityWarVitalityPanel;
        if (window != null)
        {
            window.SetVitalityNum();
        }
    }

    private void GC_CITY_GET_GOODS_LIST(object obj)
    {
        C3036_GC_CITY_GET_GOODS_LIST data = obj as C3036_GC_CITY_GET_GOODS_LIST;
        if (DealStatus(data.status, true))
            return;
        // The crystal balance comes from the reply. The event name mentions vitality, but its
        // payload is the goods list.
        GlobalData.CitySystemVo.crystal = data.myCrystal;
        Messenger.Broadcast<C3036_GC_CITY_GET_GOODS_LIST>(CityWarEvent.GET_CITY_VITALITY_PANEL.ToString(),data);
    }

    private void GC_CITY_BUY_GOODS(object obj)
    {
        C3036_GC_CITY_BUY_GOODS data = obj as C3036_GC_CITY_BUY_GOODS;
        if (DealStatus(data.status, true))
            return;
        // The balance after the purchase replaces the local value.
        GlobalData.CitySystemVo.crystal = data.myCrystal;
        Messenger.Broadcast<C3036_GC_CITY_BUY_GOODS>(CityWarEvent.BUY_CITY_GOODS.ToString(), data);
    }

    private void GC_CITY_GET_WAR_LOGS(object obj)
    {
        C3036_GC_CITY_GET_WAR_LOGS data = obj as C3036_GC_CITY_GET_WAR_LOGS;
        if (DealStatus(data.status, true))
            return;
        // Logs are stored first, so a panel opened later can read them. An open panel also
        // receives the packet directly, and the event follows.
        GlobalData.CitySystemVo.GetWarLogs(data);
        CityWarLogPanel window = WindowStack.Instance.GetWindow(WindowResId.CityWarLogPanel) as CityWarLogPanel;
        if (window != null)
        {
            window.SetCityWarLogData(data);           
        }
        Messenger.Broadcast(CityWarEvent.ADD_WAR_LOGS.ToString());
    }

    private void GC_CITY_GET_HOLD_REWARDS(object obj)
    {

        C3036_GC_CITY_GET_HOLD_REWARDS data = obj as C3036_GC_CITY_GET_HOLD_REWARDS;
        if (DealStatus(data.status, true))
            return;
        // The local list of pending hold awards is emptied once the claim succeeds. The open log
        // panel and the listeners are told afterwards.
        GlobalData.CitySystemVo.cityWarAwardList.Clear();
        CityWarLogPanel window = WindowStack.Instance.GetWindow(WindowResId.CityWarLogPanel) as CityWarLogPanel;
        if (window != null)
        {
            window.GetHoldRewards();           
        }
        Messenger.Broadcast(CityWarEvent.GET_CITY_HOLD_AWARD.ToString());
    }


    private void GC_PUSH_CITY_ATTACK(object obj)
    {
        C3036_GC_PUSH_CITY_ATTACK data = obj as C3036_GC_PUSH_CITY_ATTACK;
        // Unlike the other handlers, a failed status also clears the stored push. The field
        // therefore holds either the latest successful push or null.
        if (DealStatus(data.status, true))
        {
            GlobalData.CitySystemVo.GC_PUSH_CITY_ATTACK = null;
            return;
        }
        GlobalData.CitySystemVo.GC_PUSH_CITY_ATTACK = data;
    }

    private void GC_PUSH_CITY_ICON(object obj)
    {
        C3036_GC_PUSH_CITY_ICON data = obj as C3036_GC_PUSH_CITY_ICON;
        if (DealStatus(data.status, true))
            return;
        // Every listed city gets the same gang icon and flag colour. A city id missing from
        // CityDictionary throws partway through the list.
        for (int i = 0, len = data.cityIdList.Length; i < len; i++)
        {
            var id = data.cityIdList[i];
            GlobalData.CitySystemVo.CityDictionary[id.cityId].GangIcon = data.gangIconId;
            GlobalData.CitySystemVo.CityDictionary[id.cityId].flagColor = data.flagColor;
        }
        Messenger.Broadcast<C3036_GC_PUSH_CITY_ICON>(CityWarEvent.CITY_PUSH_ICON.ToString(),data);
    }

    private void GC_CITY_PUSH_STRONGHOLD_INFO(object obj)
    {
        C3036_GC_CITY_PUSH_STRONGHOLD_INFO data = (C3036_GC_CITY_PUSH_STRONGHOLD_INFO)obj;
        if (DealStatus(data.status, true))
            return;
        // UpdateCity applies the stronghold change and returns the city vo used in the third
        // broadcast.
        CitySystemItemVo vo = GlobalData.CitySystemVo.UpdateCity(data);
        Messenger.Broadcast<C3036_GC_CITY_PUSH_STRONGHOLD_INFO>(CityWarEvent.CITY_STRONGHOLD_INFO_REFRESH.ToString(), data);
        // Sends the city id and an attack flag, true only when isAttack is 1, as two boxed
        // arguments.
        Messenger.Broadcast(CityWarEvent.CITY_ATTACK_STATE_UPDATE.ToString(), (object)data.cityId, (object)(data.isAttack == 1));
        Messenger.Broadcast<CitySystemItemVo>(CitySystemModuleEvent.CITY_STATE_UPDATE.ToString(), vo);
    }

    /// <summary>
    /// Runs only the status check and changes no state.
    /// </summary>
    private void GC_CITY_SEND_HORN(object obj)
    {
        C3036_GC_CITY_SEND_HORN data = (C3036_GC_CITY_SEND_HORN)obj;
        if (DealStatus(data.status, true))
            return;
    }

    private void GC_PUSH_CITY_ADD_PLAYER(object obj)
    {
        C3036_GC_PUSH_CITY_ADD_PLAYER data = (C3036_GC_PUSH_CITY_ADD_PLAYER)obj;
        if (DealStatus(data.status, true))
            return;
        // The refresh event carries no payload, so listeners read the player list that
        // CityAddPlayer has just changed.
        GlobalData.CitySystemVo.CityAddPlayer(data);
        Messenger.Broadcast(CityWarEvent.ADD_ONE_USER_REFRESH.ToString());
    }

    private void GC_PUSH_CITY_REMOVE_PLAYER(object obj)
    {
        C3036_GC_PUSH_CITY_REMOVE_PLAYER data = (C3036_GC_PUSH_CITY_REMOVE_PLAYER)obj;
        if (DealStatus(data.status, true))
            return;
        // The change is applied before the refresh event, as in the add handler.
        GlobalData.CitySystemVo.CityRemovePlayer(data);
        Messenger.Broadcast(CityWarEvent.REMOVE_ONE_USER_REFRESH.ToString());
    }


    private void GC_PUSH_CITY_ADD_WAR_LOG(object obj)
    {
        C3036_GC_PUSH_CITY_ADD_WAR_LOG data = (C3036_GC_PUSH_CITY_ADD_WAR_LOG)obj;
        if (DealStatus(data.status, true))
            return;
        GlobalData.CitySystemVo.CityAddWarLogs(data);
        CityWarLogPanel window = WindowStack.Instance.GetWindow(WindowResId.CityWarLogPanel) as CityWarLogPanel;
        if (window != null)
        {
            // An open log panel gets the new entry directly. The red-point event is broadcast
            // whether or not the panel is open.
            window.SetCityAddWarLog(data);
        }
        Messenger.Broadcast(CityWarEvent.SHOW_CITY_WAR_LOG_RED_POINT.ToString());
    }


    private void GC_CITY_GET_BUY_VILATILY(object obj)
    {
        C3036_GC_CITY_GET_BUY_VILATILY data = (C3036_GC_CITY_GET_BUY_VILATILY)obj;
        if (DealStatus(data.status, true))
            return;
        // Only the purchase count is updated here. The consume cost is redrawn only if the
        // add-vitality panel is open.
        GlobalData.CitySystemVo.buyVitalityNum = data.buyCount;
        CityWarAddVitalityPanel window = WindowStack.Instance.GetWindow(WindowResId.CityWarAddVitalityPanel) as CityWarAddVitalityPanel;
        if (window != null)
        {
            window.SetConsumeNum();
        }
    }

    private void GC_GET_HOLD_STRATEGOS(object obj)
    {
        C3036_GC_GET_HOLD_STRATEGOS data = (C3036_GC_GET_HOLD_STRATEGOS)obj;
        if (DealStatus(data.status, true))
            return;
        // Nothing is stored. The packet goes to the card-check listener.
        Messenger.Broadcast<C3036_GC_GET_HOLD_STRATEGOS>(CityWarEvent.CHECK_STRATEGOS_CARD.ToString(),data);
    }

    private void GC_CITY_PUSH_ATTACK_INFO(object obj)
    {
        C3036_GC_CITY_PUSH_ATTACK_INFO data = (C3036_GC_CITY_PUSH_ATTACK_INFO)obj;
        if (DealStatus(data.status, true))
            return;
        // Stored before the broadcast, so listeners and later readers of CitySystemVo see the same
        // attack info.
        GlobalData.CitySystemVo.SetCityPushAttack(data);
        Messenger.Broadcast<C3036_GC_CITY_PUSH_ATTACK_INFO>(CityWarEvent.GET_PUSH_ATTACK_INFO.ToString(),data);
    }

    private void GC_CITY_MESSAGE(object obj)
    {
        C3036_GC_CITY_MESSAGE data=(C3036_GC_CITY_MESSAGE)obj;
        if (DealStatus(data.status, true))
            return;
        // Messages are stored in the chat store, and the chat view is told to append on the Gang
        // channel.
        GlobalData.Chatvo.SetCityWarGangMsgs(data);
        Messenger.Broadcast<ChannelType>(ChatEvent.APPEND_CHAT_MSG.ToString(), ChannelType.Gang);
    }

    public void CG_GET_CITY()
    {
        C3036_CG_GET_CITY_1001 data = new C3036_CG_GET_CITY_1001();
        NetService.Send(data);
    }

    public void CG_EXPLORE(int citygroup)
    {
        C3036_CG_EXPLORE_1003 data = new C3036_CG_EXPLORE_1003();
        data.id = citygroup;
        NetService.Send(data);
    }

    /// <summary>
    /// The SDK start log follows the send. The matching completed or failed log is written in
    /// GC_CITY_DUNGEON_RESULT.
    /// </summary>
    public void CG_CITY_DUNGEON(int dungeon)
    {
        C3036_CG_CITY_DUNGEON_1005 data = new C3036_CG_CITY_DUNGEON_1005();
        data.cityDungeon = dungeon;
        NetService.Send(data);
        //SDK统计_关卡开始
        SDKLogData.StageStart(dungeon, SDKLogStageType.stageType_CityDungeon);
    }


    /// <summary>
    /// The sweep count travels as a short. The reply opens the sweep result panel.
    /// </summary>
    public void CG_CITY_SWEEP(int cityid,short time)
    {
        C3036_CG_CITY_SWEEP_1008 data = new C3036_CG_CITY_SWEEP_1008();
        data.city = cityid;
        data.times = time;
        NetService.Send(data);
    }

    public void CG_UPDATE_CURRENT_CITY(int city)
    {
        C3036_CG_UPDATE_CURRENT_CITY_1012 data = new C3036_CG_UPDATE_CURRENT_CITY_1012();
        data.currentCity = city;
        NetService.Send(data);
    }

    /// <summary>
    /// timeId is sent in the request's id field.
    /// </summary>
    public void CG_EXPLORE_CITY(int cityid, int timeId)
    {
        C3036_CG_EXPLORE_CITY_1013 data = new C3036_CG_EXPLORE_CITY_1013();
        data.cityId = cityid;
        data.id = timeId;
        NetService.Send(data);
    }

    public void CG_CITY_GET_HOLD_INFO(int cityId)
    {
        C3036_CG_CITY_GET_HOLD_INFO_1017 data=new C3036_CG_CITY_GET_HOLD_INFO_1017();
        data.cityId = cityId;
        NetService.Send(data);
    }

    public void CG_CITY_GET_STRONGHOLD_INFO(int strongholdId)
    {
        C3036_CG_CITY_GET_STRONGHOLD_INFO_1019 data = new C3036_CG_CITY_GET_STRONGHOLD_INFO_1019();
        data.id = strongholdId;
        NetService.Send(data);
    }

    /// <summary>
    /// Always sends exactly twelve slots. A list shorter than twelve is padded with card id 0, and
    /// entries past the twelfth are not sent: for example, [5, 8, 9] becomes 5, 8, 9 followed by
    /// nine zeros. cardList must not be null.
    /// </summary>
    public void CG_CITY_SET_HOLD_STRATEGOS(int strongholdId, int strategosId, List<int> cardList)
    {
        C3036_CG_CITY_SET_HOLD_STRATEGOS_1021 data = new C3036_CG_CITY_SET_HOLD_STRATEGOS_1021();
        data.strongholdId = strongholdId;
        data.strategosId = strategosId;
        CityListCardId[] strcardList = new CityListCardId[12];
        for (int i = 0, len = strcardList.Length; i < len; i++)
        {
            if (i < cardList.Count)
            {
                CityListCardId cardId = new CityListCardId();
                cardId.cardId = cardList[i];
                strcardList[i] = cardId;
            }
            else
            {
                CityListCardId cardId=new CityListCardId();
                cardId.cardId = 0;
                strcardList[i] = cardId;
            }
        }
        data.cardList = strcardList;
        NetService.Send(data);
    }

    public void CG_CITY_GET_EMBATTLE_INFO()
    {
        C3036_CG_CITY_GET_EMBATTLE_INFO_1023 data = new C3036_CG_CITY_GET_EMBATTLE_INFO_1023();
        NetService.Send(data);
    }

    /// <summary>
    /// cardlist must hold boxed ints and at most twelve entries, because each id is also copied
    /// into the twelve-slot tempHoldCards. Unlike the hold setter, it sends exactly cardlist.Length
    /// entries with no padding.
    /// </summary>
    public void CG_CITY_EMBATTLE(int strategosId, object[] cardlist)
    {
        C3036_CG_CITY_EMBATTLE_1025 data = new C3036_CG_CITY_EMBATTLE_1025();
        data.strategosId = strategosId;
        // Clearing first means slots past cardlist.Length read as 0 when GC_CITY_EMBATTLE applies
        // the lineup.
        Array.Clear(tempHoldCards, 0, tempHoldCards.Length);

        int listCnt = cardlist.Length;
        listCardId[] cards = new listCardId[listCnt];
        for (int i = 0; i < listCnt; i++)
        {
            listCardId card = new listCardId();
            card.cardId = (int)cardlist[i];
            cards[i] = card;
            // Kept locally because GC_CITY_EMBATTLE rebuilds the lineup from these ids rather than
            // from its reply.
            tempHoldCards[i] = card.cardId;
        }
        data.cardIdList = cards;
        NetService.Send(data);
    }

    public void CG_ATTACK_CITY(int strongholdId)
    {
        C3036_CG_ATTACK_CITY_1027 data = new C3036_CG_ATTACK_CITY_1027();
        data.id = strongholdId;
        NetService.Send(data);
    }

    /// <summary>
    /// The reply marks the current city as no longer praisable.
    /// </summary>
    public void CG_CITY_GET_PRAISE_INFO(int strongholdId) //获取赞信息
    {
        C3036_CG_CITY_GET_PRAISE_INFO_1029 data = new C3036_CG_CITY_GET_PRAISE_INFO_1029();
        data.id = strongholdId;
        NetService.Send(data);
    }

    public void CG_CITY_PRAISE(int strongholdId)
    {
        C3036_CG_CITY_PRAISE_1031 data = new C3036_CG_CITY_PRAISE_1031();
        data.id = strongholdId;
        NetService.Send(data);
    }

    public void CG_SET_CITY_NOTICE(int cityId,string notice)
    {
        C3036_CG_SET_CITY_NOTICE_1033 data = new C3036_CG_SET_CITY_NOTICE_1033();
        data.cityId = cityId;
        data.notice = notice;
        NetService.Send(data);
    }

    /// <summary>
    /// The reply marks the matching chest as received.
    /// </summary>
    public void CG_RECEIVE_CITY_CHEST(int boxId)
    {
        C3036_CG_RECEIVE_CITY_CHEST_1035 data = new C3036_CG_RECEIVE_CITY_CHEST_1035();
        data.id = boxId;
        NetService.Send(data);
    }

    public void CG_GET_EXPLORE_INFO(int cityId)
    {
        C3036_CG_GET_EXPLORE_INFO_1037 data = new C3036_CG_GET_EXPLORE_INFO_1037();
        data.cityId = cityId;
        NetService.Send(data);
    }

    /// <summary>
    /// The reply overwrites the local explore count.
    /// </summary>
    public void CG_BUY_EXPLORE_COUNT(int cityId)
    {
        C3036_CG_BUY_EXPLORE_COUNT_1039 data = new C3036_CG_BUY_EXPLORE_COUNT_1039();
        data.cityId = cityId;
        NetService.Send(data);
    }

    public void CG_GIVE_UP_STRONGHOLD(int strongholdId)
    {
        C3036_CG_GIVE_UP_STRONGHOLD_1041 data = new C3036_CG_GIVE_UP_STRONGHOLD_1041();
        data.strongholdId = strongholdId;
        NetService.Send(data);
    }

    public void CG_FIGHT_CONSUME_BUY(int num)
    {
        C3036_CG_FIGHT_CONSUME_BUY_1043 data = new C3036_CG_FIGHT_CONSUME_BUY_1043();
        data.buyNum = num;
        NetService.Send(data);
    }

    /// <summary>
    /// The reply carries the card's new base vitality.
    /// </summary>
    public void CG_CITY_USE_VITALITY(int cardId)
    {
        C3036_CG_CITY_USE_VITALITY_1045 data=new C3036_CG_CITY_USE_VITALITY_1045();
        data.cardId = cardId;
        NetService.Send(data);
    }

    public void CG_CITY_BUY_VILATILY()
    {
        C3036_CG_CITY_BUY_VILATILY_1047 data = new C3036_CG_CITY_BUY_VILATILY_1047();
        NetService.Send(data);
    }

    public void CG_CITY_GET_GOODS_LIST(int cityId)
    {
        C3036_CG_CITY_GET_GOODS_LIST_1049 data = new C3036_CG_CITY_GET_GOODS_LIST_1049();
        data.cityId = cityId;
        NetService.Send(data);
    }

    /// <summary>
    /// The reply carries the new crystal balance.
    /// </summary>
    public void CG_CITY_BUY_GOODS(int itemId)
    {
        C3036_CG_CITY_BUY_GOODS_1051 data = new C3036_CG_CITY_BUY_GOODS_1051();
        data.id = itemId;
        NetService.Send(data);
        
    }

    public void CG_CITY_GET_WAR_LOGS()
    {
        C3036_CG_CITY_GET_WAR_LOGS_1053 data = new C3036_CG_CITY_GET_WAR_LOGS_1053();
        NetService.Send(data);
    }

    /// <summary>
    /// The reply empties the local hold award list.
    /// </summary>
    public void CG_CITY_GET_HOLD_REWARDS()
    {
        C3036_CG_CITY_GET_HOLD_REWARDS_1055 data = new C3036_CG_CITY_GET_HOLD_REWARDS_1055();
        NetService.Send(data);
    }

    public void CG_CITY_SEND_HORN(int cityId)
    {
        C3036_CG_CITY_SEND_HORN_1061 data = new C3036_CG_CITY_SEND_HORN_1061();
        data.cityId = cityId;
        NetService.Send(data);
    }

    public void CG_CITY_LEAVE()
    {
        C3036_CG_CITY_LEAVE_1065 data = new C3036_CG_CITY_LEAVE_1065();
        NetService.Send(data);
    }

    public void CG_CITY_GET_BUY_VILATILY()
    {
        C3036_CG_CITY_GET_BUY_VILATILY_1073 data=new C3036_CG_CITY_GET_BUY_VILATILY_1073();
        NetService.Send(data);
    }

    public void CG_GET_HOLD_STRATEGOS( int strongholdId)
    {
        C3036_CG_GET_HOLD_STRATEGOS_1077 data = new C3036_CG_GET_HOLD_STRATEGOS_1077();
        data.strongholdId = strongholdId;
        NetService.Send(data);
    }
}

/*
 * Handles the fair-play mode's server traffic. Init maps incoming message ids to the GC_ handlers,
 * and the CG_ methods build and send requests. Each handler casts its payload and asks the
 * inherited DealStatus about the status. When DealStatus returns true, the handler stops; the
 * lineup handler also tells the lineup panel that the update failed. On success, handlers store
 * scores, decks or lineups in GlobalData.FairPlayingManager and then update the matching panel
 * only if WindowStack.GetWindow finds it open, so closed panels are skipped while the stored data
 * stays available.
 */
using UnityEngine;
using Engine.Network;

public class FairPlayingController : BaseDataModel
{
    /// <summary>
    /// The constructor is private; the single instance is Instance.
    /// </summary>
    private FairPlayingController()
    { }

    public static readonly FairPlayingController Instance = new FairPlayingController();

    public void Init()
    {
        NetService.Add(20771004, GC_GET_FAIR_PLAY_INFO);
        NetService.Add(20771006, GC_FAIR_PLAY_MATCH_INFO);
        // 编辑键阵 刷新阵容列表
        NetService.Add(20771008, GC_GET_FAIR_PLAY_EMBATTLE_INFO);
        NetService.Add(20771012, GC_GET_FAIR_PLAY_PLAYER_INFO);
        NetService.Add(20771014, GC_PUSH_FAIR_PLAY_SCORE);
        NetService.Add(20771018, GC_FAIR_PLAY_MATCH_OUT_TIME);
        NetService.Add(20771020, GC_GET_FAIR_PLAY_GOODS);
        NetService.Add(20771022, GC_FAIR_PLAY_BUY_GOODS);
    }

    #region GC

    private void GC_GET_FAIR_PLAY_INFO(object obj)
    {
        C2077_GC_GET_FAIR_PLAY_INFO data = (C2077_GC_GET_FAIR_PLAY_INFO)obj;
        if (this.DealStatus(data.status) == true)
        {
            return;
        }
        // All three score values are overwritten from the reply. GC_PUSH_FAIR_PLAY_SCORE later
        // refreshes the same three fields.
        GlobalData.FairPlayingManager.LeftScore = data.leftScore;
        GlobalData.FairPlayingManager.ThisTimeGainScore = data.score;
        GlobalData.FairPlayingManager.MaxScore = data.maxScore;
        // The deck index is the room's position in fairPlayRoomList. For example, two rooms set
        // decks 0 and 1.
        for (int i = 0; i < data.fairPlayRoomList.Length; i++)
        {
            GlobalData.FairPlayingManager.SetDeck(i, data.fairPlayRoomList[i].fairPlayDeck);
        }
        // GetWindow only looks up an existing window. If the panel is closed, the manager still
        // holds the new data.
        FairPlayingPanel panel = WindowStack.Instance.GetWindow(WindowResId.FairPlayingPanel) as FairPlayingPanel;
        if (panel != null)
        {
            panel.UpdateCount();
            panel.SetFairPlayingData(data);
        }
    }

    private void GC_FAIR_PLAY_MATCH_INFO(object obj)
    {
        C2077_GC_FAIR_PLAY_MATCH_INFO data = (C2077_GC_FAIR_PLAY_MATCH_INFO)obj;
        if (this.DealStatus(data.status) == true)
        {
            return;
        }
        FairPlayingPanel panel = WindowStack.Instance.GetWindow(WindowResId.FairPlayingPanel) as FairPlayingPanel;
        if (panel != null)
        {
            // The player count is reported per level type, which is the same type value sent by
            // CG_FAIR_PLAY_MATCH_INFO.
            panel.SetLevelJoinPlayerCount(data.type, data.joinPlayerCount);
        }
    }

    private void GC_FAIR_PLAY_MATCH_OUT_TIME(object obj)
    {
        C2077_GC_FAIR_PLAY_MATCH_OUT_TIME data = (C2077_GC_FAIR_PLAY_MATCH_OUT_TIME)obj;
        if (this.DealStatus(data.status) == true)
        {
            return;
        }
        // On a match timeout, a localized message is shown first, and then an open
        // BattleMatchPanel is told to cancel its match.
        ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("fairplay_9"));
        BattleMatchPanel panel = WindowStack.Instance.GetWindow(WindowResId.BattleMatchPanel) as BattleMatchPanel;
        if (panel != null)
        {
            panel.CancelMatch();    // 点击取消匹配
        }
    }

    private void GC_GET_FAIR_PLAY_EMBATTLE_INFO(object obj)
    {
        C2077_GC_GET_FAIR_PLAY_EMBATTLE_INFO data = (C2077_GC_GET_FAIR_PLAY_EMBATTLE_INFO)obj;
        if (this.DealStatus(data.status) == true)
        {
            // This path uses OpenWindow rather than GetWindow, so the lineup panel is opened if it
            // is not already showing before it is told the update failed.
            BattleLineupPanel panelError = WindowStack.Instance.OpenWindow(WindowResId.BattleLineupPanel) as BattleLineupPanel;
            panelError.OnGCEmbattleUpdateWrong();
            return;
        }
        // 强行刷一遍阵容信息更新
        GlobalData.FairPlayingManager.SetFairPlayEmbattleInfoVo(data);
        FairPlayEmbattleInfoVo curEmbattle = GlobalData.FairPlayingManager.GetCurEmbattle();
        // The current strategos is only replaced when a current lineup exists.
        if (curEmbattle != null)
        {
            // 设置军师信息
            GlobalData.Strategosvo.CurrentStrategos = curEmbattle.curStrategos;
        }
        BattleLineupPanel panel = WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel) as BattleLineupPanel;
        if (panel != null)
        {
            panel.SetFairPlayingEmabattleInfo();
        }
        // The broadcast comes after the manager update, so listeners see the refreshed lineup
        // list.
        Messenger.Broadcast(FairPlayingEvent.SetEmbattleListView.ToString());
    }

    private void GC_GET_FAIR_PLAY_PLAYER_INFO(object obj)
    {
        C2077_GC_GET_FAIR_PLAY_PLAYER_INFO data = (C2077_GC_GET_FAIR_PLAY_PLAYER_INFO)obj;
        if (this.DealStatus(data.status) == true)
        {
            return;
        }
        FairPlayingPanel panel = WindowStack.Instance.GetWindow(WindowResId.FairPlayingPanel) as FairPlayingPanel;
        if (panel != null)
        {
            panel.UpdateLevelJoinPlayerCount(data);
        }
    }

    private void GC_GET_FAIR_PLAY_GOODS(object obj)
    {
        C2077_GC_GET_FAIR_PLAY_GOODS data = (C2077_GC_GET_FAIR_PLAY_GOODS)obj;
        if (this.DealStatus(data.status) == true)
        {
            return;
        }
        // The remaining score arrives with the goods list and is stored before the store panel
        // redraws.
        GlobalData.FairPlayingManager.LeftScore = data.leftScore;
        FairPlayingStorePanel panel = WindowStack.Instance.GetWindow(WindowResId.FairPlayingStorePanel) as FairPlayingStorePanel;
        if (panel != null)
        {
            panel.GetGoods(data.fairPlayGoodList);
        }
    }

    private void GC_FAIR_PLAY_BUY_GOODS(object obj)
    {
        C2077_GC_FAIR_PLAY_BUY_GOODS data = (C2077_GC_FAIR_PLAY_BUY_GOODS)obj;
        if (this.DealStatus(data.status) == true)
        {
            return;
        }
        // After a purchase, the new remaining score is stored before the panel refreshes. The
        // reply's goodsId is what the success tip shows.
        GlobalData.FairPlayingManager.LeftScore = data.leftScore;
        FairPlayingStorePanel panel = WindowStack.Instance.GetWindow(WindowResId.FairPlayingStorePanel) as FairPlayingStorePanel;
        if (panel != null)
        {
            panel.BuyGoods();
            // 购买成功后弹出提示购买成功框
            panel.ShowBuyTips(data.goodsId);
        }

    }

    private void GC_PUSH_FAIR_PLAY_SCORE(object obj)
    {
        C2077_GC_PUSH_FAIR_PLAY_SCORE data = (C2077_GC_PUSH_FAIR_PLAY_SCORE)obj;
        if (this.DealStatus(data.status) == true)
        {
            return;
        }
        // A score push updates the same three fields as the info reply, but it does not touch
        // decks and only refreshes the counter on the panel.
        GlobalData.FairPlayingManager.LeftScore = data.leftScore;
        GlobalData.FairPlayingManager.ThisTimeGainScore = data.score;
        GlobalData.FairPlayingManager.MaxScore = data.maxScore;
        FairPlayingPanel panel = WindowStack.Instance.GetWindow(WindowResId.FairPlayingPanel) as FairPlayingPanel;
        if (panel != null)
        {
            panel.UpdateCount();
        }
    }

    #endregion

    #region CG

    public void CG_GET_FAIR_PLAY_INFO()
    {
        C2077_CG_GET_FAIR_PLAY_INFO_1003 sendData = new C2077_CG_GET_FAIR_PLAY_INFO_1003();
        NetService.Send(sendData);
    }

    public void CG_FAIR_PLAY_MATCH_INFO(int type)
    {
        C2077_CG_FAIR_PLAY_MATCH_INFO_1005 sendData = new C2077_CG_FAIR_PLAY_MATCH_INFO_1005();
        sendData.type = type;
        NetService.Send(sendData);
    }

    /// <summary>
    /// 获取阵容
    /// </summary>
    public void CG_GET_FAIR_PLAY_EMBATTLE_INFO()
    {
        C2077_CG_GET_FAIR_PLAY_EMBATTLE_INFO_1007 sendData = new C2077_CG_GET_FAIR_PLAY_EMBATTLE_INFO_1007();
        // The lineup is requested for the level currently selected in the manager.
        sendData.type = GlobalData.FairPlayingManager.CurLevel;
        NetService.Send(sendData);
    }

    /// <summary>
    /// 更新阵容
    /// </summary>
    public void CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO()
    {
        C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009 sendData = new C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009();
        // There must already be a current lineup, because curEmbattle is used without a null
        // check. That means a lineup reply must have been handled first.
        FairPlayEmbattleInfoVo curEmbattle = GlobalData.FairPlayingManager.GetCurEmbattle();
        sendData.type = curEmbattle.type;
        sendData.fairPlayStrageosId = curEmbattle.strageosId;
        // The card list comes from the manager's current lineup rather than from the stored lineup
        // object.
        sendData.fairPlayIntList = GlobalData.FairPlayingManager.GetCurLineupRealCard();
        NetService.Send(sendData);
    }

    public void CG_GET_FAIR_PLAY_PLAYER_INFO()
    {
        C2077_CG_GET_FAIR_PLAY_PLAYER_INFO_1011 sendData = new C2077_CG_GET_FAIR_PLAY_PLAYER_INFO_1011();
        NetService.Send(sendData);
    }

    /// <summary>
    /// This updates the strategos for a given level type by id, separately from the full lineup
    /// update.
    /// </summary>
    public void CG_UPDATE_FAIR_PLAY_STRATEGOS(int type, int strageosId)
    {
        C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015 sendData = new C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015();
        sendData.type = type;
        sendData.fairPlayStrageosId = strageosId;
        NetService.Send(sendData);
    }

    public void CG_GET_FAIR_PLAY_GOODS()
    {
        C2077_CG_GET_FAIR_PLAY_GOODS_1019 sendData = new C2077_CG_GET_FAIR_PLAY_GOODS_1019();
        NetService.Send(sendData);
    }

    public void CG_FAIR_PLAY_BUY_GOODS(int goodId)
    {
        C2077_CG_FAIR_PLAY_BUY_GOODS_1021 sendData = new C2077_CG_FAIR_PLAY_BUY_GOODS_1021();
        // The id sent here comes back in the reply's goodsId, which GC_FAIR_PLAY_BUY_GOODS passes
        // to ShowBuyTips.
        sendData.goodsId = goodId;
        NetService.Send(sendData);
    }

    #endregion
    
}

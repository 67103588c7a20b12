/*
 * Runs the fair-play lobby. It lists rooms from the server, polls player counts every five seconds
 * while shown, and shows the remaining score. Clicking an open room records the level and deck,
 * sets the battle type to qualifying and opens the lineup panel, with OnStartFightFun stored as
 * the start callback; that callback opens BattleMatchPanel, which sends the match request. The
 * tips and shop buttons open CommonRulePanel and FairPlayingStorePanel on top of this panel. Room
 * rows are FairPlayingItem components tracked in levelDic.
 */
using UnityEngine;
using System.Collections.Generic;

public class FairPlayingPanel : JallavanDialogBase
{
    private enum FairPlayingLevelType
    {
        primary = 0, //初级
        higher = 1 //高级
    }

    private UILabel labelTitle;
    private UIButton closeBtn;
    private UIButton shopBtn;
    private UILabel labelShop;
    private UIButton tipsBtn;
    private UILabel labelTips;
    private UILabel labelCount;
    private UILabel labelCountTips;
    private GameObject levelItem;
    private UIScrollView scrollView;
    private UIGrid grid;
    
    /// <summary>
    /// Keyed by each room's position in the last server list, while each row's name holds the room
    /// type.
    /// </summary>
    private Dictionary<int, FairPlayingItem> levelDic;
    
    protected override void Initialize()
    {
        base.Initialize();

        labelTitle = Find("Label_Title") as UILabel;
        closeBtn = Find("Button_Back") as UIButton;
        shopBtn = Find("Shop") as UIButton;
        labelShop = Find("Label") as UILabel;
        tipsBtn = Find("Tips") as UIButton;
        labelTips = Find("LabelTips") as UILabel;
        labelCount = Find("LabelCount") as UILabel;
        labelCountTips = Find("LabelCountTips") as UILabel;
        levelItem = Find("Item") as GameObject;
        scrollView = Find("ScrollView") as UIScrollView;
        grid = Find("Grid") as UIGrid;

        
        labelTitle.text = LS.Str("PVP_Name_1");
        labelShop.text = LS.Str("fairplay_6");
        labelTips.text = LS.Str("fairplay_8");
        labelCountTips.text = LS.Str("fairplay_5");

        levelItem.gameObject.SetActive(false);
        levelDic = new Dictionary<int, FairPlayingItem>();
        
        UIEventListener.Get(closeBtn.gameObject).onClick = base.Close;
        UIEventListener.Get(shopBtn.gameObject).onClick = OnClickShopBtn;
        UIEventListener.Get(tipsBtn.gameObject).onClick = OnClickTipsBtn;
    }

    protected override void Dispose()
    {
        base.Dispose();
        StopReflesh();
    }

    protected override void Show()
    {
        base.Show();
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        StarReflesh();
        // Asks the server for room info; the rows themselves are built in SetFairPlayingData.
        FairPlayingController.Instance.CG_GET_FAIR_PLAY_INFO();
    }
    
    private void OnClickTipsBtn(GameObject go)
    {
        AudioManager.Play(AudioEnum.Audio_Button_Click);
        var window = WindowStack.Instance.OpenWindow(WindowResId.CommonRulePanel, this, false) as CommonRulePanel;
        string[] titleArray = { "fairplay_info_title1", "fairplay_info_title2", "fairplay_info_title3", "fairplay_info_title4"};
        string[] contentArray = {"fairplay_info_desc1", "fairplay_info_desc2", "fairplay_info_desc3", "fairplay_info_desc4"}; 
        window.SetDesData(titleArray, contentArray, LS.Str("fairplay_8"));
    }

    private void OnClickShopBtn(GameObject go)
    {
        AudioManager.Play(AudioEnum.Audio_Button_Click);
        WindowStack.Instance.OpenWindow(WindowResId.FairPlayingStorePanel, this, false);
    }

    //更新匹配币
    public void UpdateCount()
    {
        // The cap notice appears once ThisTimeGainScore reaches MaxScore. For example, 100 gained
        // against a max of 100 shows it.
        labelCountTips.gameObject.SetActive((GlobalData.FairPlayingManager.ThisTimeGainScore >= GlobalData.FairPlayingManager.MaxScore));
        labelCount.text = GlobalData.FairPlayingManager.LeftScore.ToString();
    }
    
    public void SetFairPlayingData(C2077_GC_GET_FAIR_PLAY_INFO data)
    {
        // Old rows are destroyed and the dictionary is cleared before the new list is built, so
        // repeated replies do not stack rows.
        foreach (var item in levelDic.Values)
        {
            if (item != null)
            {
                NGUITools.Destroy(item.gameObject);
            }
        }
        levelDic.Clear();
        for (int i = 0 ; i< data.fairPlayRoomList.Length ; i++)
        {
            GameObject obj = NGUITools.AddChild(grid.gameObject, levelItem);
            // The room type is stored in the row name, and OnEntranceLevelClick parses it back.
            obj.name = data.fairPlayRoomList[i].type.ToString();
            obj.SetActive(true);
            FairPlayingItem comp = NGUITools.AddMissingComponent<FairPlayingItem>(obj);
            comp.SetFairPlayingData(data.fairPlayRoomList[i]);
            
            UIEventListener.Get(obj).onClick = OnEntranceLevelClick;
            levelDic.Add(i, comp);
            grid.repositionNow = true;
        }
    }

     void OnEntranceLevelClick(GameObject go)
     {
         // The parsed type is used as a levelDic key. A room found closed stops the click here. A
         // key that is not found lets the click continue with no open check.
         int type = int.Parse(go.name);

         if (levelDic.ContainsKey(type))
         {
               var controller = levelDic[type];
               if (!controller.CheckOpenInfo())
               {
                   return;
               }
         }        

        GlobalData.FairPlayingManager.CurLevel = type;
        GlobalData.FairPlayingManager.GetDeckData(type);
        GlobalData.StartFightFun = OnStartFightFun;

        // BattleMatchPanel reads this battle type to send the qualifying match request and to pick
        // its talk lines.
        GameCommonValue.Battle = BattleType.BATTLE_TYPE_QUALIFYING;
        var series = WindowStack.Instance.OpenWindow(WindowResId.BattleLineupPanel, this, false) as BattleLineupPanel;
        series.SetPanelInFairPlaying(GlobalData.FairPlayingManager.embattleDic[type].strategosList);
    }

    private void OnStartFightFun()
    {
        // A lineup with no cards shows an error and does not open the match dialog.
        if (GlobalData.FairPlayingManager.GetCurEmbattle().lineupCardCount <= 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_ConquestViewControl_5"));
            return;
        }

        ApplicationGlobal.gameController.LastSceneWindow = WindowResId.FairPlayingPanel;
        WindowStack.Instance.OpenWindow(WindowResId.BattleMatchPanel, this, false);

    }

    public void UpdateLevelJoinPlayerCount(C2077_GC_GET_FAIR_PLAY_PLAYER_INFO data)
    {
        // Each entry updates the row whose levelDic key equals its type. Types with no row are
        // skipped in SetLevelJoinPlayerCount.
        for (int i = 0; i < data.fairPlayPlayerList.Length; i++)
        {
            var vo = data.fairPlayPlayerList[i];
            SetLevelJoinPlayerCount(vo.type, vo.joinPlayerCount);
        }
    }
    
    public void SetLevelJoinPlayerCount(int type, int count)
    {
        if (levelDic.ContainsKey(type))
        {
            var controller = levelDic[type];
            controller.SetJoinPlayerCount(count);
        }
    }
    
    /// <summary>
    /// Called by name from InvokeRepeating, so renaming it without changing the string stops the
    /// polling.
    /// </summary>
    void RefleshLevelJoinPlayerCount()
    {
        FairPlayingController.Instance.CG_GET_FAIR_PLAY_PLAYER_INFO();
    }

    public void StarReflesh()
    {
        // Cancelling first keeps repeated Show calls from stacking invokes. The first poll runs 5
        // seconds after the call, then every 5 seconds until StopReflesh runs in Dispose.
        StopReflesh();
        InvokeRepeating("RefleshLevelJoinPlayerCount",5.0f, 5.0f);
    }

    private void StopReflesh()
    {
        CancelInvoke("RefleshLevelJoinPlayerCount");
    }
}

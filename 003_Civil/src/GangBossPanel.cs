/*
 * Main gang boss dialog, with a grid of boss cards, a detail view and buttons to enter a fight,
 * open the damage ranking or open help. Show plays the popup sound, requests fresh boss info and
 * redraws at once from the cached GlobalData.GangBossDataMng data; the info and reward replies
 * call UpdateData again. UpdateData rebuilds the cards, selects the first boss still in the Normal
 * state and passes that id to the detail view. Listeners added in Initialize are removed in
 * Dispose. Entering a fight stores FightCallFun so a later step can send the attack request for
 * the selected boss.
 */
using System.Collections.Generic;
using UnityEngine;
using Config;
using Civil.Data.Scene;


public class GangBossPanel : DomamolDialogBase
{
    private UILabel labelTitle;
    private UIButton closeBtn;
    private GameObject itemPrefab;

    private UIScrollView scrollView;
    private UIGrid grid;

    private UIButton buttonEnter;
    private UIButton buttonRank;
    private UIButton buttonHelp;
    private UILabel labelRank;
    private UILabel labelHelp;

    /// <summary>
    /// Boss chosen by the last UpdateData, or 0 when no boss is Normal; FightCallFun sends this
    /// value in the attack request.
    /// </summary>
    private int selectBossId;

    private GangBossInfoView bossInfoView;

    private List<GangBossItem> bossItemList = new List<GangBossItem>();
    private List<GameObject> bossSkillIconList = new List<GameObject>();


    protected override void Initialize()
    {
        base.Initialize();
        this.labelTitle = this.Find("Label_Title") as UILabel;
        this.closeBtn = this.Find("Button_Back") as UIButton;
        this.itemPrefab = this.Find("Item") as GameObject;
        this.scrollView = this.Find("ScrollView") as UIScrollView;
        this.grid = this.Find("Grid") as UIGrid;
        this.buttonEnter = this.Find("ButtonEnter") as UIButton;
        this.buttonRank = this.Find("ButtonRank") as UIButton;
        this.buttonHelp = this.Find("ButtonHelp") as UIButton;
        this.labelRank = this.Find("LabelRank") as UILabel;
        this.labelHelp = this.Find("LabelHelp") as UILabel;

        // The detail view lives on this panel's object and finds its widgets through this panel,
        // so bossPanel is assigned before its Initialize.
        this.bossInfoView = NGUITools.AddMissingComponent<GangBossInfoView>(this.gameObject);
        this.bossInfoView.bossPanel = this;
        this.bossInfoView.Initialize();

        this.labelTitle.text = LS.Str("gang_boss_main_title");
        this.labelRank.text = LS.Str("gang_boss_main_button_1");
        this.labelHelp.text = LS.Str("gang_boss_main_button_2");

        UIEventListener.Get(this.closeBtn.gameObject).onClick = this.Close;
        UIEventListener.Get(this.buttonRank.gameObject).onClick = OnRankClick;
        UIEventListener.Get(this.buttonHelp.gameObject).onClick = OnHelpClick;
        UIEventListener.Get(this.buttonEnter.gameObject).onClick = OnEnterClick;

        // The template card is hidden; clones are made from it and activated in
        // CreateGangBossItem.
        this.itemPrefab.SetActive(false);

        // Both the info reply and the reward reply redraw the whole panel, while the attack reply
        // has its own handler.
        Messenger.AddListenerProtocol(((int)ProtocolEnum.GC_GET_GANG_BOSS_INFO_1002).ToString(), OnUpdateData);
        Messenger.AddListenerProtocol(((int)ProtocolEnum.GC_GET_GANG_BOSS_REWARD_1006).ToString(), OnUpdateData);
        Messenger.AddListenerProtocol(((int)ProtocolEnum.GC_ATTACK_GANG_BOSS_1008).ToString(), GC_ATTACK_GANG_BOSS);

    }

    protected override void Dispose()
    {
        base.Dispose();

        Messenger.RemoveListenerProtocol(((int)ProtocolEnum.GC_GET_GANG_BOSS_INFO_1002).ToString(), OnUpdateData);
        Messenger.RemoveListenerProtocol(((int)ProtocolEnum.GC_GET_GANG_BOSS_REWARD_1006).ToString(), OnUpdateData);
        Messenger.RemoveListenerProtocol(((int)ProtocolEnum.GC_ATTACK_GANG_BOSS_1008).ToString(), GC_ATTACK_GANG_BOSS);
    }

    protected override void Show()
    {
        base.Show();
        //播放开启音效
        AudioManager.Play(AudioEnum.Audio_Popup_Window);

        C2078_CG_GET_GANG_BOSS_INFO_1001 proto = new C2078_CG_GET_GANG_BOSS_INFO_1001();
        NetService.Send(proto);

        // The redraw uses cached data right away, and the reply to the request above triggers a
        // second redraw through OnUpdateData.
        this.UpdateData();
    }

    public void UpdateData()
    {
        this.UpdateBossList();

        // The selection is recomputed on every refresh, so it returns to the first Normal boss
        // even if the player had looked at another.
        this.selectBossId =  this.GetOpenBossId();

        this.ShowSelectState(this.selectBossId);

        this.bossInfoView.UpdateDate(this.selectBossId);
    }

    private int GetOpenBossId()
    {
        listGangBoss[] bossList =  GlobalData.GangBossDataMng.GetBossList();
        if (bossList != null)
        {
            for (int i = 0; i < bossList.Length; i++)
            {
                if (bossList[i].state == (short)Gang_bossData.BossState.Normal)
                {
                    return bossList[i].bossId;
                }
            }
        }
        // 0 is returned when the list is null or when no boss is in the Normal state.
        return 0;
    }

    private void UpdateBossList()
    {
        listGangBoss[] bossList = GlobalData.GangBossDataMng.GetBossList();
        if (bossList == null)
        {
            return;
        }
        // The grid layout is chosen before the cards are filled.
        this.SetGridChildNum(bossList.Length);

        int bossItemListCount = this.bossItemList.Count;

        // Cards are reused by index: existing ones are reactivated and refilled, missing ones are
        // created, and any beyond the list length are hidden rather than destroyed; e.g. 5 cards
        // and 3 bosses leave cards 3 and 4 hidden.
        for (int i = 0; i < bossList.Length; i++)
        {
            GangBossItem item = null; 
            if (i >= bossItemListCount)
            {
                item = this.CreateGangBossItem();
                this.bossItemList.Add(item);
            }
            else
            {
                item = this.bossItemList[i];
                item.gameObject.SetActive(true);
            }
            
            item.SetData(bossList[i]);
        }
        // repositionNow asks the grid to re-lay its active children later, after the activation
        // changes below.
        this.grid.repositionNow = true;
        
        for (int i = bossList.Length; i < this.bossItemList.Count; i++)
        {
            this.bossItemList[i].gameObject.SetActive(false);
        }
    }

    private void SetGridChildNum(int num)
    {
        // Up to three cards are centred with the grid at the origin; more cards are pinned
        // top-left and shifted one cell width to the left.
        if (num <= 3)
        {
            this.grid.pivot = UIWidget.Pivot.Center;
            this.grid.transform.localPosition = Vector3.zero;
        }
        else
        {
            this.grid.pivot = UIWidget.Pivot.TopLeft;
            this.grid.transform.localPosition = new Vector3(-this.grid.cellWidth, 0, 0);
        }
    }

    private void ShowSelectState(int bossId)
    {
        for (int i = 0; i < this.bossItemList.Count; i++)
        {
            var bossItem = this.bossItemList[i];
            // Only cards whose BossId matches get the highlight, and every other card is cleared,
            // including hidden ones.
            if (bossItem.BossId == bossId)
            {
                bossItem.ShowSelect();
            }
            else
            {
                bossItem.HideSelect();
            }
        }
    }

    private GangBossItem CreateGangBossItem()
    {
        GameObject item = NGUITools.AddChild(this.grid.gameObject, this.itemPrefab);
        item.SetActive(true);
        GangBossItem itemScript = NGUITools.AddMissingComponent<GangBossItem>(item);
        itemScript.Initialize();

        return itemScript;
    }

    private void OnUpdateData(object val)
    {
        this.UpdateData();
    }

    private void GC_ATTACK_GANG_BOSS(object val)
    {
        C2078_GC_ATTACK_GANG_BOSS proto = val as C2078_GC_ATTACK_GANG_BOSS;
        // Only a failed attack triggers a new info request, and its reply redraws the panel from
        // fresh server data; a successful reply does nothing in this handler.
        if (proto.status != (int)ProtoErrorCode.SUCCESS)
        {
            //刷新数据 
            C2078_CG_GET_GANG_BOSS_INFO_1001 reproto = new C2078_CG_GET_GANG_BOSS_INFO_1001();
            NetService.Send(reproto);
        }
    }

    private void OnRankClick(GameObject go)
    {
        GangBossRankPanel gangBossRankPanel = WindowStack.Instance.OpenWindow(WindowResId.GangBossRankPanel, this) as GangBossRankPanel;
    }

    private void OnHelpClick(GameObject go)
    {
        GangHelpPanel gangHelpPanel = WindowStack.Instance.OpenWindow(WindowResId.GangHelpPanel, this) as GangHelpPanel;
        // The help window is opened and then switched to its gang boss content.
        gangHelpPanel.GangBossHelpSet();
    }

    private void OnEnterClick(GameObject go)
    {
        // Checks run in order and the first failure wins: no boss info, then a cooldown still
        // running on server time, then no attacks left; errCode 0 means every check passed.
        short errCode = 0;
        if (GlobalData.GangBossDataMng.BossInfo == null)
        {
            errCode = ProtoErrorCode.CAN_NOT_FIGHT_NONE;
        }
        else if (GlobalData.GangBossDataMng.BossInfo.attackCdEndTime > TimeManager.Instance.ServerTimeNow)
        {
            errCode = ProtoErrorCode.CAN_NOT_FIGHT_CD;
        }
        else if (GlobalData.GangBossDataMng.BossInfo.leftCount < 1)
        {
            errCode = ProtoErrorCode.CAN_NOT_FIGHT_COUNT;           
        }

        if (errCode != 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(errCode));
            return;
        }

        // The attack is not sent here: FightCallFun is stored in GlobalData.StartFightFun along
        // with the battle type and return window, and then the lineup panel opens. This panel
        // never calls the callback itself.
        GlobalData.StartFightFun = this.FightCallFun;
        GameCommonValue.Battle = BattleType.GANG_BOSS;
        // The return window is set to GangPanel, not to this dialog.
        ApplicationGlobal.gameController.LastSceneWindow = WindowResId.GangPanel;

        WindowStack.Instance.OpenWindow(WindowResId.BattleLineupPanel, this);
    }

    private void FightCallFun()
    {
        // Reads selectBossId when the callback runs, which can differ from the value at the button
        // press if a refresh came in between.
        C2078_CG_ATTACK_GANG_BOSS_1007 protoData = new C2078_CG_ATTACK_GANG_BOSS_1007()
        {
            bossId = this.selectBossId
        };

        NetService.Send(protoData);
    }

}

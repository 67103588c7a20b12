/*
 * Dialog for the box on one tower level. It reads that level's cached box reward info from
 * GlobalData.TowerDataMng, shows the price and the opens left, and sends open or level-up requests
 * through TowerModel. Initialize finds the widgets and registers three protocol listeners, which
 * Dispose removes. SetTowerLevel binds the level and refreshes the view. A reward-info reply
 * reruns UpdateData, a reward-result reply shows the rewards on success and then refreshes, and a
 * level-up reply closes the dialog.
 */
using UnityEngine;

public class TowerBoxPanel : JallavanDialogBase
{
    /// <summary>
    /// 珍珠数量
    /// </summary>
    private UILabel labelZuanShi;

    /// <summary>
    /// 描述
    /// </summary>
    private UILabel labelDesc;

    /// <summary>
    /// 下一层
    /// </summary>
    private UILabel labelNext;

    /// <summary>
    /// 开启
    /// </summary>
    private UILabel labelOpen;

    /// <summary>
    /// 下一层
    /// </summary>
    private UIButton buttonNext;

    /// <summary>
    /// 开启宝箱
    /// </summary>
    private UIButton buttonOpen;

    /// <summary>
    /// 图标
    /// </summary>
    private UISprite spriteBox;

    private int towerLevel;

    /// <summary>
    /// Counts the open requests UpdateData sends by itself for a free box. It only ever rises from
    /// 0 to 1, so this panel instance sends at most one automatic open, even if towerLevel changes
    /// later.
    /// </summary>
    private int autoSendCount;

    /// <summary>
    /// Effect instance parented under spriteBox. UpdateData keeps it visible only while the box
    /// still has opens left, and hides it when no info is cached.
    /// </summary>
    private GameObject boxEffect;

    protected override void Initialize()
    {
        base.Initialize();

        labelZuanShi = Find("Label_ZuanShi") as UILabel;
        labelDesc = Find("Label_Desc") as UILabel;
        labelNext = Find("Label_Next") as UILabel;
        labelOpen = Find("Label_Open") as UILabel;
        buttonNext = Find("Button_Next") as UIButton;
        buttonOpen = Find("Button_Open") as UIButton;
        spriteBox = Find("Sprite_Box") as UISprite;

        // Placeholder text until SetTowerLevel and UpdateData fill in values from the cached box
        // info.
        labelDesc.text = LS.StrFormat("tower_haikeyikaifang", 0);
        labelZuanShi.text = "0";
        labelNext.text = LS.Str("tower_xiayiceng");
        labelOpen.text = LS.Str("tower_zaikaiyici");

        // The null check stops a repeated Initialize from stacking a second effect under
        // spriteBox.
        if (boxEffect == null)
        {
            boxEffect = ResourceLoader.Instantiate(ResPath.EffectsPath + "ui_digong_xiangzi", spriteBox.gameObject); 
        }
        
        UIEventListener.Get(buttonNext.gameObject).onClick = OnNextClick;
        UIEventListener.Get(buttonOpen.gameObject).onClick = OnOpenClick;

        // Each listener added here has a matching RemoveListenerProtocol in Dispose. Without that
        // removal, replies would still reach this dialog after it closes.
        Messenger.AddListenerProtocol(20801018.ToString(), GC_TOWER_LEVELUP);
        Messenger.AddListenerProtocol(20801022.ToString(), GC_TOWER_REWARD_INFO);
        Messenger.AddListenerProtocol(20801010.ToString(), GC_TOWER_REWARD_RESULT); 
    }

    public void SetTowerLevel(int towerLevel)
    {
        this.towerLevel = towerLevel;
        // At or above MaxLevelNum the Next label switches to the tower_wangcheng text. This
        // matches OnNextClick, which closes the dialog there instead of requesting a level-up.
        labelNext.text = towerLevel >= GlobalData.TowerDataMng.MaxLevelNum ? LS.Str("tower_wangcheng") : LS.Str("tower_xiayiceng"); 
        UpdateData();
    }

    protected override void Dispose()
    {
        base.Dispose();

        Messenger.RemoveListenerProtocol(20801018.ToString(), GC_TOWER_LEVELUP);
        Messenger.RemoveListenerProtocol(20801022.ToString(), GC_TOWER_REWARD_INFO);
        Messenger.RemoveListenerProtocol(20801010.ToString(), GC_TOWER_REWARD_RESULT);
    }

    /// <summary>
    /// With no cached info for this level, the effect is hidden and the labels keep their previous
    /// text. When the price is 0, the first refresh sends one open request. The reward-result reply
    /// calls UpdateData again, but autoSendCount is then 1, so no request loop forms. Example:
    /// price 0 and left 2 sends one request, the labels show 0 and 2, and the effect is visible.
    /// </summary>
    private void UpdateData()
    {
        C2080_GC_TOWER_REWARD_INFO data = GlobalData.TowerDataMng.GetBoxRewardInfo(towerLevel);
        if (data == null)
        {
            boxEffect.SetActive(false); 
            return;
        }
        if (data.price == 0 && autoSendCount == 0)
        {
            autoSendCount++;
            TowerModel.Instance.CG_TOWER_GET_REWARD(towerLevel);
        }
        labelZuanShi.text = data.price.ToString();
        labelDesc.text = LS.StrFormat("tower_haikeyikaifang", data.left);
        boxEffect.SetActive(data.left > 0); 
    }

    private void OnOpenClick(GameObject go)
    {
        // The request is sent only when info exists and left is above 0. A missing entry and an
        // empty box both fall through to the same tooltip.
        var data = GlobalData.TowerDataMng.GetBoxRewardInfo(towerLevel);
        if(data != null && data.left > 0)
        {
            // 开启宝箱
            TowerModel.Instance.CG_TOWER_GET_REWARD(towerLevel);
            return;
        }

        // 宝箱领完
        ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("tower_tip_baoxianglingwan"));
    }

    private void OnNextClick(GameObject go)
    {
        // At the top level, or with no box info, the dialog just closes. If opens remain, a
        // two-button alert runs SendNext only on confirmation, since its second callback is null.
        // With none left, the level-up is sent at once.
        C2080_GC_TOWER_REWARD_INFO boxInfo = GlobalData.TowerDataMng.GetBoxRewardInfo(towerLevel);
        if (towerLevel >= GlobalData.TowerDataMng.MaxLevelNum || boxInfo == null)
        {
            Close();
            return;
        }
        if(boxInfo.left > 0)
        {
            ApplicationGlobal.alert.Alert.ShowTwoButtonWin(LS.Str("tower_alert_content_box"), SendNext, null, LS.Str("tower_alert_tip"));
            return;
        }
        SendNext();
    }

    private void SendNext()
    {
        TowerModel.Instance.CG_TOWER_LEVELUP(towerLevel);
    }

    /// <summary>
    /// Any level-up reply closes this dialog; the payload is not read.
    /// </summary>
    private void GC_TOWER_LEVELUP(object val)
    {
        Close();
    }

    private void GC_TOWER_REWARD_INFO(object val)
    {
        UpdateData();
    }

    private void GC_TOWER_REWARD_RESULT(object val)
    {
        C2080_GC_TOWER_REWARD_RESULT resultVo = val as C2080_GC_TOWER_REWARD_RESULT;
        // Rewards are shown only for status 0. UpdateData runs for every status so the remaining
        // count stays current.
        if(resultVo.status == 0)
        {
            // 领取宝箱奖励 
            ShowReward(resultVo.rewardList);
        }
        UpdateData();
    }

    private void ShowReward(RewardList[] curList)
    {
        // An already open OpenTreasureChestsPanel on the window stack is reused. Otherwise one is
        // opened with this dialog as its parent, and the list is then passed tagged as TowerBox.
        OpenTreasureChestsPanel openTreasureChestsPanel = WindowStack.Instance.GetWindow(WindowResId.OpenTreasureChestsPanel) as OpenTreasureChestsPanel;
        if (openTreasureChestsPanel == null)
        {
            openTreasureChestsPanel = WindowStack.Instance.OpenWindow(WindowResId.OpenTreasureChestsPanel, this, false) as OpenTreasureChestsPanel;
        }
        openTreasureChestsPanel.SetRewardListData(TreasureChestType.TowerBox, curList);
    }
}

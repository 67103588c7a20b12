/*
 * Shows the colosseum entry dialog: reward preview, remaining free challenges, and an entry button
 * gated by a cooldown. Show plays the pop-up sound and requests system data. The reply is observed
 * through the OnUpdateReward message, which reaches UpdateInfo and starts a coroutine that
 * rebuilds the reward items and the challenge counter. Entering a fight stores FightCallFun as the
 * global start-fight callback and opens the lineup window, so the dungeon request is sent only
 * once that callback fires. The message listener added in Initialize is removed in Dispose.
 */
using Config;
using UnityEngine;
using System.Collections;

public class ColosseumPanel : JallavanDialogBase
{
    #region Field

    private UIButton buttonClose;

    private UIButton spriteEnter;

    private GameObject itemObject;

    private GameObject rewardParent;

    private UILabel labelTimes;

    private Clock clockCdTime;

    /// <summary>
    /// Used count, free allowance and their difference, copied from the colosseum manager in
    /// ShowChallgeTimes.
    /// </summary>
    private int userTimes;

    private int freeTimes;

    private int leftTimes;

    /// <summary>
    /// Despite the name, true means the button may be used: not cooling down and with challenges
    /// left.
    /// </summary>
    private bool isCdTime;

    #endregion
    #region Method

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void Initialize()
    {
        base.Initialize();

        spriteEnter = Find("btnEnter") as UIButton;
        buttonClose = Find("btnClose") as UIButton;
        rewardParent = Find("Reward") as GameObject;
        labelTimes = Find("lblTimes") as UILabel;
        (Find("lblTip") as UILabel).text = LS.Str("colosseum_tips");
        (Find("lblPrompt0") as UILabel).text = LS.Str("colosseum_tips_1");
        (Find("lblTitle") as UILabel).text = LS.Str("colosseum_title");
        (Find("lblPrompt1") as UILabel).text = LS.Str("colosseum_tips_2");
        (Find("lblPrompt2") as UILabel).text = LS.Str("colosseum_tips_3");
        (Find("lblPrompt3") as UILabel).text = LS.Str("colosseum_tips_4");
        (Find("lblHint") as UILabel).text = LS.Str("colosseum_hint");
        // Adds a Clock to the enter button only if one is missing, so repeated initialisation does
        // not stack components.
        clockCdTime = NGUITools.AddMissingComponent<Clock>(spriteEnter.gameObject);
        UIEventListener.Get(spriteEnter.gameObject).onClick += OnBattle;
        UIEventListener.Get(buttonClose.gameObject).onClick += OnClickClose;
        Messenger.AddListener(ColosseumEvent.OnUpdateReward.ToString(), UpdateInfo);
    }

  
    protected override void Dispose()
    {
        base.Dispose();
        // Removing the listener stops the message from reaching a dialog that no longer exists.
        Messenger.RemoveListener(ColosseumEvent.OnUpdateReward.ToString(), UpdateInfo);
    }

    protected override void Show()
    {
        base.Show();
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        ColosseumModel.Instance.CG_COLOSSEUM_SYSTEM();
    }


    /// <summary>
    /// 更新面板信息
    /// </summary>
    private void UpdateInfo()
    {
        StartCoroutine(ShowRewards());
    }

    private IEnumerator ShowRewards()
    {
        int outPutId = GlobalData.ColosseumManager.OutPutId;
        if (itemObject != null)
        {
            // Destroys the previous reward display first, so repeated updates do not stack copies
            // under rewardParent.
            GameObjectUtility.DestoryGameObject(itemObject);
        }
        //显示掉落物品
        itemObject = OutputManager.Instance.CreatLeftOrRightInstancesByOutputId(rewardParent.transform, outPutId.ToString(), true, true);
        ShowChallgeTimes();
        yield return null;
    }

    /// <summary>
    /// 显示挑战次数
    /// </summary>
    private void ShowChallgeTimes()
    {
        userTimes = GlobalData.ColosseumManager.Times;
        freeTimes = GlobalData.ColosseumManager.FreeTimes;
        // For example, 5 free and 2 used gives leftTimes 3 and the label "(3/5)".
        leftTimes = freeTimes - userTimes;
        // CdTimes is in milliseconds, and integer division drops the remainder. For example, 90500
        // becomes 90 and the countdown starts at 91; anything under 1000 becomes 0 and skips the
        // cooldown.
        long cdTime = GlobalData.ColosseumManager.CdTimes / 1000;
        if (cdTime > 0)
        {
            isCdTime = false;
            clockCdTime.CountDown(CDTimer, cdTime + 1);
            clockCdTime.OnFinish = OnFinshCD;
            // Both the collider and the visual state are disabled, so the button neither reacts
            // nor looks clickable.
            spriteEnter.GetComponent<Collider>().enabled = false;
            spriteEnter.SetState(UIButtonColor.State.Disabled, true);
        }
        else
        {
            if (leftTimes > 0)
            {
                isCdTime = true;
                spriteEnter.GetComponent<Collider>().enabled = true;
                spriteEnter.SetState(UIButtonColor.State.Normal, true);
                labelTimes.text = "(" + Util.Instance.GetStringColor(leftTimes.ToString(), ColorType.Green) + "/" + freeTimes + ")";
            }
            else
            {
                isCdTime = false;
                string failText = LS.Str("yiji_cishuyongwan");
                labelTimes.text = Util.Instance.GetStringColor(failText, ColorType.Red);
                spriteEnter.GetComponent<Collider>().enabled = false;
                spriteEnter.SetState(UIButtonColor.State.Disabled, true);
            }
        }
    }

    private void CDTimer(long val)
    {
        // Formats the remaining seconds as a time string and shows it in red in place of the
        // counter.
        string cdTime = GameUtils.GetStringHourTime((int)val, 2);
        labelTimes.text = Util.Instance.GetStringColor(cdTime, ColorType.Red);
    }
    private void OnFinshCD()
    {
        // When the cooldown ends, the button is re-enabled and the counter restored using
        // leftTimes from the last update, without asking the server again.
        isCdTime = true;
        spriteEnter.GetComponent<Collider>().enabled = true;
        spriteEnter.SetState(UIButtonColor.State.Normal, true);
        labelTimes.text = "(" + Util.Instance.GetStringColor(leftTimes.ToString(), ColorType.Green) + "/" + freeTimes + ")";
    }

    /// <summary>
    /// 点击进入战斗
    /// </summary>
    /// <param name="go"></param>
    private void OnBattle(GameObject go)
    {
        // A false result means the click came too soon after the last accepted one, and it is
        // ignored.
        bool valueNum = SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(0.8f);
        if (!valueNum)
            return;
        // Both conditions are checked again here, even though a disabled button should not get
        // clicks.
        if (leftTimes > 0 && isCdTime)
        {
            OnEnterFight();
        }
    }

    private void OnEnterFight()
    {
        // The lineup window is expected to run StartFightFun, which sends the dungeon request;
        // LastSceneWindow records where to return afterwards.
        GlobalData.StartFightFun = new System.Action(FightCallFun);
        GameCommonValue.Battle = BattleType.ARENA_FIGHT;
        GameCommonValue.BattleCardCount = 3;
        ApplicationGlobal.gameController.LastSceneWindow = WindowResId.ColosseumPanel;
        WindowStack.Instance.OpenWindow(WindowResId.BattleLineupPanel,null,false);
    }

    private void FightCallFun()
    {
        ColosseumModel.Instance.CG_COLOSSEUM_DUN();
    }

    /// <summary>
    /// 相应关闭按钮回调
    /// </summary>
    /// <param name="go"></param>
    private void OnClickClose(GameObject go)
    {
        Close();
    }
    #endregion


}

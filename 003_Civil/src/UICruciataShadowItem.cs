/*
 * Renders one dungeon layer card from a CruciataGodFuBenVO. Start finds the child widgets and
 * wires the click handlers. CommitData runs each time data is assigned: it picks one of three
 * states (help-response countdown, help countdown or normal) and sets labels, buttons, stars,
 * backdrop and reward box from the VO. Each countdown runs as a one-second loop timer that
 * rewrites the name label; on expiry it clears the matching VO time, so the next CommitData takes
 * the normal path. Clicks either send requests through CruciataShadowModel or raise events through
 * eventHandler for the parent panel. The wipe button's colour doubles as its enabled flag:
 * CommitData and the timers set it white or black, and ClickToWipe branches on that colour.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Config;
using Build.src;
using Cross;
using Civil;
using Civil.Data;

public class UICruciataShadowItem : UIItemRenderer
{
    #region variable
    UILabel lblLeaveNum;
    UILabel lblShow;
    UILabel lblBoxCount;
    UILabel lblName;
    UILabel lblLockShow;
    UILabel lblLevelLimit;

    UIButton btnAddNum;//添加挑战次数按钮
    UISprite  btnWipe; //扫荡
    UIButton btnBattle;//挑战
    UISprite spIconBg;
    UISprite spBox;
    UISprite spBtnHelp;
    UISprite spNum;
    UISprite[] spStars;
    UIGrid mGrid;
    UITexture textureBg;

    GameObject normalObj;
    GameObject lockObj;
    GameObject boxObj;
    GameObject boxEfferObj;
    Animator boxAnimator;

    /// <summary>
    /// Loop timers for the two countdowns; at most one is registered per refresh, and both are
    /// dropped before a new VO is shown and on destroy.
    /// </summary>
    TimerTask timerHelpTask;
    TimerTask timerSeekHelpTask;

    /// <summary>
    /// Timestamp the running countdown measures against: seekHelpResponeTime in the response state,
    /// seekHelpEndTime in the help state.
    /// </summary>
    long endTime = 0;

    C2068_GC_GET_WAR_TOP_INFO viewInfo;

    CruciataGodFuBenVO fuBenData;//数据

    /// <summary>
    /// Length of the help-response window, in the same units as ServerTimeNow; the response state
    /// lasts while less than this has passed since seekHelpResponeTime.
    /// </summary>
    readonly long TRERRSERCOND= 180000;
    /// <summary>
    /// Number of stars a layer can earn; it sizes spStars, and a layer with exactly this many stars
    /// shows the wipe button.
    /// </summary>
    readonly int MAX_START = 3;
    
    #endregion

    #region protocal
    /// <summary>
    /// Child paths are fixed by the prefab layout, and every lookup assumes the child exists;
    /// base.Start is called only after all references are set.
    /// </summary>
    protected override void Start()
    {
        normalObj = transform.FindChild("Normal").gameObject;
        lockObj = transform.FindChild("Lock").gameObject;

        lblLeaveNum = normalObj.transform.FindChild("LabelNum").GetComponent<UILabel>();
        lblShow = normalObj.transform.FindChild("LabelShow").GetComponent<UILabel>();
        lblBoxCount = normalObj.transform.FindChild("LabelBoxCount").GetComponent<UILabel>();
        lblName = normalObj.transform.FindChild("LabelName").GetComponent<UILabel>();
        lblLockShow = lockObj.transform.FindChild("LabelNum").GetComponent<UILabel>();
        lblLevelLimit = normalObj.transform.FindChild("LabelLevelLimit").GetComponent<UILabel>();

        btnAddNum = normalObj.transform.FindChild("BtnAdd").GetComponent<UIButton>();
        UIEventListener.Get(btnAddNum.gameObject).onClick = ClickAddLeaveNum;

        btnWipe = normalObj.transform.FindChild("BtnWipe").GetComponent<UISprite>();
        UIEventListener.Get(btnWipe.gameObject).onClick = ClickToWipe;

        spBtnHelp = normalObj.transform.FindChild("BtnHelp").GetComponent<UISprite>();
        UIEventListener.Get(spBtnHelp.gameObject).onClick = ClickToHelp;

        btnBattle = normalObj.transform.FindChild("BtnBattle").GetComponent<UIButton>();
        UIEventListener.Get(btnBattle.gameObject).onClick = ClickToBattle;

        mGrid = normalObj.transform.FindChild("Star").GetComponent<UIGrid>();
        // Stars start hidden; RefreshStars or showStar turns them on.
        spStars = new UISprite[MAX_START];
        for (int i = 0; i < spStars.Length; i++)
        {
            spStars[i] = mGrid.transform.FindChild("Sprite_Star" + i).GetComponent<UISprite>();
            spStars[i].gameObject.SetActive(false);
        }

        textureBg = transform.FindChild("SpriteBg").GetComponent<UITexture>();
        UIEventListener.Get(textureBg.gameObject).onClick = ClickToShowEnemy;

        boxObj = transform.FindChild("baoxiang").gameObject;
        // The box effect prefab is instantiated under the baoxiang node, and its sprite and
        // Animator are found inside that copy, so the box click and PlayEffer act on it.
        boxEfferObj = ResourceLoader.Instantiate("Effects/YT_pre/saodang_baoxiang", boxObj.transform);
        spNum = normalObj.transform.FindChild("SpriteQuestion").GetComponent<UISprite>();
        spIconBg = transform.FindChild("SpriteIconBg").GetComponent<UISprite>();
        spBox = boxEfferObj.transform.FindChild("donghua/Sprite").GetComponent<UISprite>();
        boxAnimator = boxEfferObj.GetComponentInChildren<Animator>();
        UIEventListener.Get(spBox.gameObject).onClick = ClickRewardBox;

        base.Start();
    }

    /// <summary>
    /// Unregisters both loop timers so they stop calling back into this item once it is destroyed.
    /// </summary>
    protected override void OnDestroy()
    {
        TimerTaskManager.Instance.UnRegister(timerHelpTask);
        TimerTaskManager.Instance.UnRegister(timerSeekHelpTask);
        base.OnDestroy();
    }

    protected override void CommitData()
    {
        // Data of any other type leaves the card unchanged.
        fuBenData = mData as CruciataGodFuBenVO;
        if (fuBenData == null)
            return;

        viewInfo = GlobalData.CruciataGodDataMng.BaseData;

        lblShow.text = fuBenData.info;
        lblLockShow.text = fuBenData.layers == 1 ? string.Empty : LS.Str("ex_war_god_dungeon_name_0" + (fuBenData.layers - 1)) + string.Format(LS.Str("strategos_disactive"), 3);
        // Clears timers left from a previously shown VO before registering new ones, so a reused
        // item never runs two countdown loops at once.
        TimerTaskManager.Instance.UnRegister(timerHelpTask);
        TimerTaskManager.Instance.UnRegister(timerSeekHelpTask);

        // Response state: less than TRERRSERCOND has passed since seekHelpResponeTime. E.g. with
        // 60000 elapsed, 180000 - 60000 = 120000 > 0, so this branch runs and UpdatePushHelpTime
        // counts the rest down; battle is disabled and wipe is shown black.
        if (TRERRSERCOND- (TimeManager.Instance.ServerTimeNow - fuBenData.seekHelpResponeTime) > 0)
        {
            endTime = fuBenData.seekHelpResponeTime;
            timerSeekHelpTask = TimerTaskManager.Instance.RegisterLoop(UpdatePushHelpTime, 1f);
            btnBattle.isEnabled = false;
            btnWipe.color = Color.black;
        }
        else if (fuBenData.seekHelpEndTime - TimeManager.Instance.ServerTimeNow > 0)
        {
            // Help state: seekHelpEndTime is still ahead of server time, and UpdateTime counts
            // down to it.
            endTime = fuBenData.seekHelpEndTime;
            timerHelpTask = TimerTaskManager.Instance.RegisterLoop(UpdateTime, 1f);
            btnBattle.isEnabled = false;
            btnWipe.color = Color.black;
            lblShow.text = LS.Str("wargod_22");
        }
        else
        {
         // Normal state: wipe turns white when either the VIP level reaches the configured
         // threshold or the player level reaches sweepLevel; battle follows isLock.
         lblName.text = LS.Str(fuBenData.name);
            btnWipe.color = GlobalData.VipMng.CurrentVipLevel >= GetWipeLimitVipLevel() || GlobalData.PlayerVo.Level >= fuBenData.sweepLevel ? Color.white : Color.black;
            btnBattle.isEnabled = fuBenData.isLock;
        }

        PlayEffer();

        // Shows the remaining count when positive, otherwise a formatted message.
        lblLeaveNum.text = fuBenData.leftCount > 0 ? LS.Str("city_discover_times") + "：" + fuBenData.leftCount : string.Format(LS.Str("wargod_08"), 8);

        lblLeaveNum.gameObject.SetActive(fuBenData.isLock);
        lblLevelLimit.gameObject.SetActive(fuBenData.levelLimit > 0);
        lblLevelLimit.text = LS.Str("wargod_35") + fuBenData.levelLimit;
        // The wipe button appears only at full stars.
        btnWipe.gameObject.SetActive(fuBenData.curStar == MAX_START ? true : false);
        spBtnHelp.gameObject.SetActive(!btnWipe || fuBenData.curStar < MAX_START);
        btnAddNum.gameObject.SetActive(fuBenData.isLock);
        SetBtnHelpColor();
        // isLock true shows the Normal panel and hides Lock, so in this code true means the layer
        // is playable.
        normalObj.gameObject.SetActive(fuBenData.isLock);
        lockObj.gameObject.SetActive(!fuBenData.isLock);
        // layers % 3 is mapped to 1..3 to pick one of three art sets, e.g. layer 1 gives 1, layer
        // 3 gives 3, layer 4 gives 1 and layer 6 gives 3.
        spBox.spriteName = "icon-zhanshen-box" + (fuBenData.layers % 3 == 0 ? 3 : fuBenData.layers % 3);
        TextureProxy.SetProxyTexture(textureBg, fuBenData.isLock ? "Texture/v7bigtex/BG-zhanshen-" + (fuBenData.layers % 3 == 0 ? 3 : fuBenData.layers % 3) : "Texture/v7bigtex/BG-zhanshen-suo");
        spIconBg.spriteName = "BG-zhanshen-title" + (fuBenData.layers % 3 == 0 ? 3 : fuBenData.layers % 3);
        RefreshStars(fuBenData.curStar);
        // isBig is a one-shot flag: the count pulse plays and the flag is cleared on the VO, so a
        // later refresh does not replay it.
        if (fuBenData.isBig)
        {
            lblBoxCount.GetComponent<TweenScale>().PlayForward();
            fuBenData.isBig = false;
        }
        lblBoxCount.text = fuBenData.boxCount.ToString();
        lblBoxCount.gameObject.SetActive(fuBenData.boxCount > 0);
        spNum.gameObject.SetActive(fuBenData.boxCount > 0);
    }
    #endregion
    #region interface

    /// <summary>
    /// White only when the account seekHelpCount is not above zero, the layer is unlocked, it has 1
    /// or 2 stars, no help countdown is running and any response window has ended. These are the
    /// conditions under which ClickToHelp sends a request.
    /// </summary>
    private void SetBtnHelpColor()
    {
        if (GlobalData.CruciataGodDataMng.BaseData.seekHelpCount > 0)
        {
            spBtnHelp.color = Color.black;
        }
        else if (fuBenData.isLock)
        {
            spBtnHelp.color = 
                (fuBenData.curStar >= 1 && fuBenData.curStar < MAX_START) &&
                (fuBenData.seekHelpEndTime - TimeManager.Instance.ServerTimeNow <= 0) &&
                (fuBenData.seekHelpResponeTime == 0 || TRERRSERCOND - (TimeManager.Instance.ServerTimeNow - fuBenData.seekHelpResponeTime) <= 0) ? Color.white : Color.black;
        }
        else
        {
            spBtnHelp.color = Color.black;
        }
    }

    /// <summary>
    /// Plays saodang_BoxDH once each time isPlaySao is set (the flag is then cleared),
    /// saodang_BoxDoudong while boxCount is above zero, and saodang_BoxCT otherwise.
    /// </summary>
    private void PlayEffer()
    {
        if (fuBenData.isPlaySao)
        {
            boxAnimator.Play("saodang_BoxDH");
            fuBenData.isPlaySao = false;
        }
        else if (fuBenData.boxCount > 0)
        {
            boxAnimator.Play("saodang_BoxDoudong");
        }
        else
        {
            boxAnimator.Play("saodang_BoxCT");
        }
    }


    ///<summary>求助时间限制</summary>
    private void UpdateTime()
    {
        // Remaining = endTime - now; at or below zero the help state ends.
        long time = endTime - TimeManager.Instance.ServerTimeNow;

        if (time <= 0)
        {
            TimerTaskManager.Instance.UnRegister(timerHelpTask);
            // Clearing seekHelpEndTime on the VO lets the next CommitData and SetBtnHelpColor
            // treat the help countdown as over.
            if (fuBenData.seekHelpEndTime > 0) fuBenData.seekHelpEndTime = 0;
            lblName.text = LS.Str(fuBenData.name);
            btnWipe.color = GlobalData.VipMng.CurrentVipLevel >= GetWipeLimitVipLevel() || GlobalData.PlayerVo.Level >= fuBenData.sweepLevel ? Color.white : Color.black;
            btnBattle.isEnabled = true;
            spBtnHelp.color = Color.white;
            lblShow.text = string.Empty;

        }
        else
        {
            string timestr = TimeUtility.FormatSecTime(time, 1);
            lblName.text = LS.Str("wargod_20") + timestr;
        }
    }

    ///<summary>求助响应时间限制</summary>
    private void UpdatePushHelpTime()
    {
        // Remaining response time = TRERRSERCOND - (now - endTime); e.g. 50000 elapsed leaves
        // 130000.
        long time = TRERRSERCOND- (TimeManager.Instance.ServerTimeNow - endTime);

        if (time <= 0)
        {
            TimerTaskManager.Instance.UnRegister(timerSeekHelpTask);
            // Zeroing seekHelpResponeTime also satisfies the == 0 tests in SetBtnHelpColor and
            // ClickToHelp.
            if (fuBenData.seekHelpResponeTime > 0)
                fuBenData.seekHelpResponeTime = 0;
            lblName.text = LS.Str(fuBenData.name);
            btnWipe.color = GlobalData.VipMng.CurrentVipLevel >= GetWipeLimitVipLevel() || GlobalData.PlayerVo.Level >= fuBenData.sweepLevel ? Color.white : Color.black;
            btnBattle.isEnabled = true;
            spBtnHelp.color = Color.white;
            lblShow.text = string.Empty;
            
        }
        else
        {
            string timestr = TimeUtility.FormatSecTime(time, 2);
            lblName.text = LS.Str("wargod_21") + timestr;
           
        }
    }

    private void ClickAddLeaveNum(GameObject go)
    {
        // The row for the current VIP level holds how many purchases are allowed; once buyCount
        // reaches it, the VIP tips window opens instead of the buy dialog.
        War_god_buy_dun_count_limitData data = (War_god_buy_dun_count_limitData)DATA.GetItemInFileById("war_god_buy_dun_count_limit", GlobalData.VipMng.CurrentVipLevel);
        if (data.count <= fuBenData.buyCount)
        {
            VipBuyTips.ShowVipBuyTips(VipBuyType.VipBuyType2);
            return;
        }
        //购买费用
        int diamond = 0;
        // The price is for the next purchase, buyCount + 1.
        diamond = GetGodBuyDiamond(fuBenData.layers, fuBenData.buyCount + 1);
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        // The purchase request is sent only from the confirm callback of the two-button window.
        ApplicationGlobal.alert.Alert.ShowTwoButtonWin(string.Format(LS.Str("wargod_09"), diamond, LS.Str(fuBenData.name), string.Empty), () =>
        {
            CruciataShadowModel.Instance.CG_WAR_GOD_BUY_DUNGEON(fuBenData.dungeonId);
        },
        LS.Str("queren_03"));
    }

    /// <summary>
    /// Collects the diamond price of every row for this layer, in dictionary enumeration order, and
    /// returns the buyCount-th one, holding at the last. E.g. prices [10, 20, 40]: buyCount 2 gives
    /// 20 and buyCount 5 gives 40.
    /// </summary>
    private int GetGodBuyDiamond(int layers, int buyCount)
    {
        List<int> list = new List<int>();
        list.Clear();

        Dictionary<int, object> dic = (Dictionary<int, object>)DATA.GetItemsByFilename("war_god_buy_dun_pri");
        var iter = dic.GetEnumerator();
        while (iter.MoveNext())
        {
            War_god_buy_dun_priData data = iter.Current.Value as War_god_buy_dun_priData;
            if (data.layers == layers)
            {
                list.Add(data.diamond);
            }
        }
        int length = list.Count;
        if (buyCount >= length)
            return list[length - 1];
        return list[buyCount - 1];
    }

    /**
     *  扫荡按钮
     */
    private void ClickToWipe(GameObject go)
    {
        // The colour is the gate: white means CommitData or a timer allowed sweeping.
        if (btnWipe.color == Color.white)
        {
            // With no tries left the buy dialog opens; with no tokens the parent is asked to show
            // the shop; otherwise the sweep request is sent.
            if (fuBenData.leftCount <= 0)
            {
                ClickAddLeaveNum(null);
            }
            else if (GlobalData.CruciataGodDataMng.BaseData.tokenCount <= 0)
            {
                if (eventHandler != null)
                    eventHandler(CruciataShadowEvent.ShowShopUI.ToString(), null);
                AudioManager.Play(AudioEnum.Audio_Popup_Window);
            }
            else
            {
                CruciataShadowModel.Instance.CG_WAR_GOD_SWEEP(fuBenData.dungeonId);
                AudioManager.Play(AudioEnum.Audio_Button_Click);
            }
        }
        else if (btnWipe.color == Color.black)
        {
            // Black can also come from a running countdown; the tooltip appears only when both the
            // VIP and the level requirements fail.
            if (GlobalData.VipMng.CurrentVipLevel < GetWipeLimitVipLevel() && GlobalData.PlayerVo.Level < fuBenData.sweepLevel)
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.StrFormat("wargod_37", GetWipeLimitVipLevel(), fuBenData.sweepLevel));
        }
    }

    /**
     *  救援求助按钮
     */
    private void ClickToHelp(GameObject go)
    {
        // The checks mirror SetBtnHelpColor: first the account seek-help count, then an unlocked
        // layer with 1 or 2 stars and no open response window, then no running help countdown. A
        // three-star layer gets only the click sound.
        if (GlobalData.CruciataGodDataMng.BaseData.seekHelpCount > 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(string.Format(LS.Str("wargod_10"), 8));
            AudioManager.Play(AudioEnum.Audio_Button_Click);
        }
        else if (fuBenData.isLock)
        {
            if ((fuBenData.curStar >= 1 && fuBenData.curStar < MAX_START)
                && (fuBenData.seekHelpResponeTime == 0 || TRERRSERCOND - (TimeManager.Instance.ServerTimeNow - fuBenData.seekHelpResponeTime) <= 0))
            {
                if (fuBenData.seekHelpEndTime - TimeManager.Instance.ServerTimeNow <= 0)
                {
                    CruciataShadowModel.Instance.CG_WAR_GOD_SEEK_HELP(fuBenData.dungeonId);
                }
                else
                {
                    ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("ex_sc_errorCode_tip_6812"));
                }
            }
            else if (fuBenData.curStar < 1)
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("wargod_11"));
            }
            AudioManager.Play(AudioEnum.Audio_Button_Click);
        }
    }
    private void ClickRewardBox(GameObject go)
    {
        // With no boxes the parent is asked to show layer info; otherwise a claim request goes out
        // for this dungeon.
        if (fuBenData.boxCount <= 0)
        {
            if (eventHandler != null)
                eventHandler(CruciataShadowEvent.ShowInfo.ToString(), fuBenData);
            AudioManager.Play(AudioEnum.Audio_Tips_Window);
        }
        else
        {
            CruciataShadowModel.Instance.CG_WAR_GOD_GET_DUNGEON_BOX(fuBenData.dungeonId);
        }
    }

    /**
     *   挑战
     */
    private void ClickToBattle(GameObject go)
    {
        // Same order as the wipe: buy more tries first, then the shop for tokens, then the team
        // UI.
        if (fuBenData.leftCount <= 0)
        {
            ClickAddLeaveNum(null);
        }
        else if (GlobalData.CruciataGodDataMng.BaseData.tokenCount <= 0)
        {
            if (eventHandler != null)
                eventHandler(CruciataShadowEvent.ShowShopUI.ToString(), null);
            AudioManager.Play(AudioEnum.Audio_Popup_Window);
        }
        else
        {
            // When the 0.8 check returns false, the click is dropped.
            bool isWork = GameBehaviourUtils.Instance.CheckBtnIsClick(0.8f);
            if (!isWork) return;

            if (eventHandler != null)
                eventHandler(CruciataShadowEvent.ShowTeamUI.ToString(), fuBenData);
            AudioManager.Play(AudioEnum.Audio_Battle_Enter);

        }
    }

    ///<summary>根据数据显示通过的星级 从0开始，当前关卡达成条件条件会按顺序显示星星</summary>
    public void ShowStarByNum(int num,out float waitTime)
    {
        // An out-of-range num returns waitTime 0 and leaves the stars untouched.
        if (num < 0 || num > MAX_START)
        {
            waitTime = 0;
            return;
        }

        ResetStars();

        // waitTime matches showStar: one 0.35 s initial delay plus 0.35 s per star, so num 2 gives
        // 1.05 s.
        waitTime = (num + 1) * 0.35f;

        StartCoroutine(showStar(num));
    }

    IEnumerator showStar(int num)
    {
        yield return new WaitForSeconds(0.35f);

        // num 0 only waits; the stars appear in order, each with its scale tween restarted.
        if (num > 0 && num < 4 && spStars != null)
        {
            for (int i=0;i<num;i++)
            {
                spStars[i].gameObject.SetActive(true);
                TweenScale ts = spStars[i].GetComponent<TweenScale>();
                ts.ResetToBeginning();
                ts.PlayForward();
                yield return new WaitForSeconds(0.35f);
            }
        }
    }

    /// <summary>
    /// Shows the first count stars without animation, then re-enables the grid and lays it out
    /// again.
    /// </summary>
    private void RefreshStars(int count)
    {
        for (int i = 0; i < spStars.Length; i++)
            spStars[i].gameObject.SetActive(i<count);
        mGrid.enabled = true;
        mGrid.Reposition();
    }

    private void ResetStars()
    {
        if (spStars == null) return;

        for (int i = 0; i < spStars.Length; i++)
            spStars[i].gameObject.SetActive(false);
    }

    /// <summary>点击查看敌人</summary>
    private void ClickToShowEnemy(GameObject go)
    {
        if (fuBenData.isLock)
        {
            if (eventHandler != null)
                eventHandler(CruciataShadowEvent.ChangeFriendShowType.ToString(), fuBenData);
            AudioManager.Play(AudioEnum.Audio_Popup_Window);
        }
    }

    private int GetWipeLimitVipLevel()
    {
        // Sweep VIP threshold, read from common table row 2065002 and parsed as an int; 0 when the
        // row is missing.
        CommonData common = (CommonData)DATA.GetItemInFileById("common", 2065002);
        if (common != null)
        {
            return int.Parse(common.__val);
        }
        return 0;
    }
    #endregion
}

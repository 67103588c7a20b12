/*
 * Shows the shared battle result window. It hides itself in Start, then waits for the
 * BATTLE_RESULT message and lays out the win, draw or lose content, reward slots, stars and
 * gang-war score rows according to FightType. A win that arrives while battle guidance is active
 * is held back until the "guide_action_done" message comes. The buttons either leave for the city
 * scene, optionally naming a panel to open there, or hand off to BattleAgainOnceWaitTask. Each of
 * these sets isClick so that only one of them takes effect. Closing broadcasts
 * UI_REMOVE_PRINT_WINDOW, which this window also listens for in order to destroy itself;
 * subclasses can override BattleResult, CloseForm, Close and InitEventListener.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

using Civil;

/// <summary>
///  战斗结果公共界面
/// </summary>
public class SimplyResult : WindowControl
{
    /// <summary>
    /// Used both as the guide step id and as the key into GlobalData.GuideNewData.XmlData.
    /// </summary>
    private const int BATTLE_LOSE_GUIDE = 9001;//落败引导Id
    #region 定义
    /// <summary>
    /// Five slots, filled by index in Awake: Exp, Gold, Junxian, GongXunBi, FairPlayingScore.
    /// ShowReward lays out the first count of them, so this order matters.
    /// </summary>
    protected GameObject[] rewards = new GameObject[5] { null, null, null, null, null };
    #region label
    [HideInInspector]
    public UILabel labelExp;
    [HideInInspector]
    public UILabel labelGold;
    [HideInInspector]
    public UILabel labelTotal;
    [HideInInspector]
    public UILabel labelGongXunBi;
    [HideInInspector]
    public UILabel labelFairPlayingScore;
    [HideInInspector]
    public UILabel labelLose;
    [HideInInspector]
    public UILabel labelMaxTips;
    protected UILabel labelBack;
    protected UILabel labelStrategosBtn;
    protected UILabel labelCardBtn;
    protected UILabel labelBattleAgian;
    protected UIGrid gangWarWinGrid;
    protected UIGrid gangWarLoseGrid;
    #endregion
    #region 区域
    protected Transform winLayer;
    protected Transform loseLayer;
    #endregion gameObject
    protected GameObject reward;
    protected GameObject bg;
    protected GameObject rewardLayer2;//奖励面板(星评部分)
    protected GameObject star;
    protected GameObject loseLayerBtn1;
    protected GameObject loseLayerBtn2;
    protected GameObject itemReward;
    protected GameObject itemReward2;
    /// <summary>
    /// Retry button. It is hidden in Awake, and BattleResult shows it only on a non-win for battle
    /// types that BattleAgainOnceWaitTask accepts.
    /// </summary>
    protected GameObject battleAgainOnce;
    protected GameObject gangWarItemPref;
    protected GameObject layerGuize;
    protected GameObject LayerDiaoluo;
    protected TweenScale tweenScale;
    #region 星星描边
    protected GameObject[] layerStarLines;
    #endregion
    protected GameObject[] stars; //星星		
    /// <summary>
    /// Set to FightType by ResultBytWarType, and only on a win.
    /// </summary>
    protected int warType;
    protected int battleReulst;//战斗结果 1:win 0:平 2:失败
    /// <summary>
    /// Read when the result arrives: BattleResult, ResultBytWarType, HasGuide and the retry button
    /// all branch on this value, so it has to be set before then.
    /// </summary>
    public int FightType;
    /// <summary>
    /// Click lock length in seconds. With 1, a window shown at time 10.0 ignores taps up to and
    /// including 11.0.
    /// </summary>
    protected float lockSceenTime = 1f;
    protected float showWidonwsTime;
    /// <summary>
    /// True while a win is showing the star-rating panel. CloseForm uses the first tap to switch to
    /// the drop panel and then clears this flag.
    /// </summary>
    protected bool isshow_pingfen = true;
    /// <summary>
    /// Set by the first accepted button action and never cleared, so at most one exit path runs per
    /// window.
    /// </summary>
    private bool isClick;
    private bool isGuid;//是否是引导
    protected bool isWin;//胜利
    #endregion

    protected override void Awake()
    {
        base.Awake();
        //add for UIPanel.depth
        UIPanel _panel = transform.GetComponent<UIPanel>();
        // Takes the next unused NGUI depth so that this window draws above the panels that are
        // already open.
        if (_panel != null)
        {
            _panel.depth = UIPanel.nextUnusedDepth;
        }

        bg = transform.FindChild("bg").gameObject;
        tweenScale = transform.FindChild("ResultGo").GetComponent<TweenScale>();
        if (tweenScale != null)
        {
            // When the ResultGo scale tween finishes, OnFinsh may start the battle-lose guide.
            tweenScale.SetOnFinished(OnFinsh);
        }

        labelExp = transform.FindChild("ResultGo/Reward/Exp/Label_ExpTip").GetComponent<UILabel>();
        labelGold = transform.FindChild("ResultGo/Reward/Gold/Label_GoldTip").GetComponent<UILabel>();
        labelTotal = transform.FindChild("ResultGo/Reward/Junxian/Label_RankTip").GetComponent<UILabel>();
        labelGongXunBi = transform.FindChild("ResultGo/Reward/GongXunBi/Label_RankTip").GetComponent<UILabel>();
        labelFairPlayingScore = transform.FindChild("ResultGo/Reward/FairPlayingScore/Label_ScoreTip").GetComponent<UILabel>();
        labelBack = transform.FindChild("ResultGo/Label_Back").GetComponent<UILabel>();
        labelBack.text = LS.Str("result_labelback");

        labelMaxTips = transform.Find("ResultGo/lblMaxTips").GetComponent<UILabel>();

        winLayer = transform.FindChild("ResultGo/Win_Layer");
        rewardLayer2 = transform.FindChild("ResultGo/Win_Layer/Layer_guize").gameObject;
        star = transform.FindChild("ResultGo/Star").gameObject;

        #region 星星描边
        layerStarLines = new GameObject[3];
        // Outline objects are looked up as Star1 to Star3 (child i+1 for index i). ShowStar turns
        // on only the outline that matches the final star count.
        for (int i = 0; i < layerStarLines.Length; i++)
        {
            layerStarLines[i] = transform.FindChild("ResultGo/Win_Layer/Layer_guize/Star" + (i + 1) + "/BgLine").gameObject;
            layerStarLines[i].SetActive(false);
        }
        #endregion

        stars = new GameObject[3];
        // Star sprites are named from zero (Sprite_Star0 to Sprite_Star2), unlike the outlines.
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i] = transform.FindChild("ResultGo/Star/Sprite_Star" + i).gameObject;
            stars[i].SetActive(false);
        }

        loseLayer = transform.FindChild("ResultGo/Lose_Layer");
        labelLose = transform.FindChild("ResultGo/Lose_Layer/Label").GetComponent<UILabel>();
        labelLose.text = LS.Str("result_losetext");
        loseLayerBtn1 = transform.FindChild("ResultGo/Lose_Layer/Button_1").gameObject;
        loseLayerBtn2 = transform.FindChild("ResultGo/Lose_Layer/Button_2").gameObject;
        labelStrategosBtn = loseLayerBtn1.transform.FindChild("Label").GetComponent<UILabel>();
        labelStrategosBtn.text = LS.Str("result_losebtn1");
        labelCardBtn = loseLayerBtn2.transform.FindChild("Label").GetComponent<UILabel>();
        labelCardBtn.text = LS.Str("result_losebtn2");

        reward = transform.FindChild("ResultGo/Reward").gameObject;
        rewards[0] = transform.FindChild("ResultGo/Reward/Exp").gameObject;
        rewards[1] = transform.FindChild("ResultGo/Reward/Gold").gameObject;
        rewards[2] = transform.FindChild("ResultGo/Reward/Junxian").gameObject;
        rewards[3] = transform.FindChild("ResultGo/Reward/GongXunBi").gameObject;
        rewards[4] = transform.FindChild("ResultGo/Reward/FairPlayingScore").gameObject;
        // ShowReward only ever lays out slots 0 and 1, so the other three slots stay hidden from
        // here on.
        rewards[2].SetActive(false);
        rewards[3].SetActive(false);
        rewards[4].SetActive(false);
        battleAgainOnce = transform.FindChild("ResultGo/Battle_Again_Once").gameObject;
        battleAgainOnce.SetActive(false);
        labelBattleAgian = battleAgainOnce.transform.FindChild("Label").GetComponent<UILabel>();
        labelBattleAgian.text = LS.Str("result_battleagain");
        layerGuize = transform.Find("ResultGo/Win_Layer/Layer_guize").gameObject;
        LayerDiaoluo = transform.Find("ResultGo/Win_Layer/Layer_diaoluo").gameObject;
        itemReward = transform.Find("Reward").gameObject;
        itemReward2 = transform.Find("Reward2").gameObject;
        gangWarWinGrid = transform.Find("ResultGo/Win_Layer/Layer_gangWar").GetComponent<UIGrid>();
        gangWarLoseGrid = transform.Find("ResultGo/Lose_Layer/Layer_gangWar").GetComponent<UIGrid>();
        gangWarItemPref = transform.FindChild("ResultGo/GangWarResultItem").gameObject;
        // The template gets its UIGangWarResultItem here, so every copy made in CreateGangWarItem
        // already carries one.
        gangWarItemPref.AddComponent<UIGangWarResultItem>();

        UIEventListener.Get(battleAgainOnce).onClick = OnBattleAgainOnce;
        UIEventListener.Get(loseLayerBtn1.gameObject).onClick = OnButton1;
        UIEventListener.Get(loseLayerBtn2.gameObject).onClick = OnButton2;
        // Tapping the background is the close gesture, handled by CloseForm.
        UIEventListener.Get(bg).onClick = CloseForm;
    }

    protected override void FixedUpdate()
    {
        base.FixedUpdate();
        // The "back" hint stays hidden while clicks are locked and appears once the lock time has
        // passed.
        labelBack.gameObject.SetActive(!IsLockSceenClick());
    }

    private void OnFinsh()
    {
        // Reached only for a draw or a loss, since isWin is true only for Result.Win.
        if (!isWin)
        {
            //战斗结束，引导提示面板显示
            VerifyGuide();
        }
    }

    protected override void Start()
    {
        InitEventListener();
        // Listeners are registered before the window hides itself, so the inactive window can
        // still receive BATTLE_RESULT and show itself.
        this.gameObject.SetActive(false);
    }

    public override void Dispose()
    {
        base.Dispose();
        // Removes the three handlers added by InitEventListener.
        Messenger.RemoveListener<int>(BattleEvent.BATTLE_RESULT.ToString(), ShowResoultWindow);
        Messenger.RemoveListener<int>("guide_action_done", GuidFinish);
        Messenger.RemoveListener(GameEvent.UI_REMOVE_PRINT_WINDOW.ToString(), RemoveWindow);
        labelExp = null;
        labelGold = null;
    }
    #region 内部成员函数

    protected virtual void InitEventListener()
    {
        Messenger.AddListener<int>(BattleEvent.BATTLE_RESULT.ToString(), ShowResoultWindow);
        Messenger.AddListener<int>("guide_action_done", GuidFinish);
        Messenger.AddListener(GameEvent.UI_REMOVE_PRINT_WINDOW.ToString(), RemoveWindow);
    }

    /// <summary>The window's close (and the retry's) removes the result window from its layer.</summary>
    private void RemoveWindow()
    {
        Destroy(gameObject);
    }

    public void ShowStarByNum(int num)
    {
        // Counts outside 0 to 3 are ignored. A count of 0 starts the coroutine but nothing is
        // shown.
        if (num < 0 || num > 3)
            return;

        StartCoroutine(ShowStar(num));
    }

    /// <summary>
    /// Reveals stars one at a time. For num 2: star 0 appears at about 0.2s and star 1 at about
    /// 0.4s, then outline index 1 (Star2) turns on at about 0.6s.
    /// </summary>
    IEnumerator ShowStar(int num)
    {
        yield return new WaitForSeconds(0.2f);
        if (num > 0 && num < 4)
        {
            for (int i = 0; i < num;)
            {
                stars[i].SetActive(true);
                stars[i].GetComponent<TweenScale>().PlayForward();
                yield return new WaitForSeconds(0.2f);
                i++;
            }
            layerStarLines[num - 1].SetActive(true);
        }
    }

    void ShowResoultWindow(int result)
    {
        // A win during battle guidance is only stored here, and GuidFinish shows it later. A draw
        // or loss is shown at once even during guidance.
        if (result == (int)Result.Win && GlobalData.SceneVo.isBattleGuid)
        {
            isGuid = true;
            battleReulst = result;
            return;
        }
        BattleResult(result);
    }

    private void GuidFinish(int actionIndex)
    {
        // Guidance is marked as over on any guide action, even when no result is waiting.
        GlobalData.SceneVo.isBattleGuid = false;
        if (!isGuid)
        {
            return;
        }
        BattleResult(battleReulst);
    }


    /// <summary>
    /// Resets the shared parts, picks the effect and panels from the result and FightType, then
    /// sets the win/lose layers, the retry button, the reward slots and the gang-war rows.
    /// showWidonwsTime is stamped first, so the click lock counts from this moment.
    /// </summary>
    protected virtual void BattleResult(int result)
    {
        AudioPlayer.instance.PlayAudio(AudioEnum.Audio_Settle_Accounts_Windows);
        this.showWidonwsTime = Time.time;
        this.gameObject.SetActive(true);
        star.SetActive(false);
        itemReward.SetActive(false);
        itemReward2.SetActive(false);
        reward.SetActive(true);
        // Only Result.Win counts as a win. A draw therefore gets the lose layer and may get the
        // retry button, but it keeps the reward panel, which only a loss hides.
        bool compareResult = result == (int)Result.Win;
        isWin = compareResult;
        if (compareResult)//win
        {
            AudioPlayer.instance.PlayAudio(AudioEnum.Audio_Success_Battle);
            // These FightType values get the drop-list layout with no star rating, so the first
            // background tap closes the window directly.
            if (FightType == 10001 ||
                FightType == 10010 ||
                FightType == 10002 ||
                FightType == 10009 ||
                FightType == 10011 ||
                FightType == 10014 ||
                FightType == 10016 ||
                FightType == 10018 ||
                FightType == 10019 ||
                FightType == 10021 ||
                FightType == 10022
                )
            {
              
                ShowResultEffect("Effect_win_1");
                rewardLayer2.SetActive(false);
                LayerDiaoluo.SetActive(true);
                isshow_pingfen = false;
                itemReward.SetActive(true);
                itemReward2.SetActive(true);

            }
            else if (FightType == 10015)
            {
                ShowResultEffect("Effect_jiesuan");
                rewardLayer2.SetActive(false);
                LayerDiaoluo.SetActive(true);
                isshow_pingfen = false;
                itemReward.SetActive(true);
                itemReward2.SetActive(true);
            }
            else
            {
                // Any other win shows the star-rating panel first, and CloseForm swaps it for the
                // drop panel on the first tap.
                ShowResultEffect("Effect_win");
                rewardLayer2.SetActive(true);
                star.SetActive(true);
                layerGuize.SetActive(true);
                LayerDiaoluo.SetActive(false);
                isshow_pingfen = true;
            }
        }
        else if (result == (int)Result.Draw)//draw
        {
            ShowResultEffect("Effect_pingju");
        }
        else //lose
        {
            AudioPlayer.instance.PlayAudio(AudioEnum.Audio_Fail_Battle);
            ShowResultEffect("Effect_shibai");
            reward.SetActive(false);
        }
        winLayer.gameObject.SetActive(compareResult);
        loseLayer.gameObject.SetActive(!compareResult);
        // The retry button appears only on a non-win whose FightType IsHasBattleAgain accepts.
        battleAgainOnce.SetActive(!compareResult && IsHasBattleAgain());
        ResultBytWarType(compareResult, result);

        bool isGangWar = FightType == 10018 || FightType == 10019;
        gangWarWinGrid.gameObject.SetActive(compareResult && isGangWar);
        gangWarLoseGrid.gameObject.SetActive(!compareResult && isGangWar);
        if (isGangWar)
        {
            C2004_GC_PLAYER_RESULT_FIGHT msg = GlobalData.SceneVo.GcPlayerResult;
            StartCoroutine(ShowGangWarResult(msg.datas, result));

            // For result 2, the normal lose text and both lose buttons are hidden, leaving only
            // the gang-war rows.
            if (result == 2)
            {
                labelLose.gameObject.SetActive(false);
                loseLayerBtn1.gameObject.SetActive(false);
                loseLayerBtn2.gameObject.SetActive(false);
            }
        }
    }

    protected void ShowResultEffect(string name)
    {
        // The effect is created under bg, so it is a child of the window and is destroyed together
        // with it.
        GameObject effect = ResourceLoader.Instantiate(ResPath.EffectsPath + name, this.bg);
        effect.SetActive(true);
    }

    /// <summary>
    /// After 0.2 seconds, copies known keys from the server's key/value list into fixed slots of
    /// gangWarData and picks out the enemy name. Unknown keys are ignored, missing ones stay 0, and
    /// a non-numeric value makes int.Parse throw, which ends the coroutine.
    /// </summary>
    IEnumerator ShowGangWarResult(map[] otherDatas, int isWin)
    {
        yield return new WaitForSeconds(0.2f);
        if (otherDatas.Length <= 0)
        {
          yield return null;
        }
        // Slots: 0 BASE_WIN_PROGRESS, 1 BASE_WIN_SCORE, 2 WIN_NUM, 3 CONTINUE_WIN_SCORE, 4
        // ENEMY_WIN_NUM, 5 END_WIN_SCORE, 6 BALANCE_SCORE, 7 ROBOT_BATTLE. SetGangWarResult reads
        // them by these indices.
        int[] gangWarData = new int[8];
        string enmeyName = string.Empty;
        for (int i = 0, length = otherDatas.Length; i < length; i++)
        {
            if (otherDatas[i].key == "BASE_WIN_PROGRESS")
            {
                gangWarData[0] = int.Parse(otherDatas[i].value);
            }
            else if (otherDatas[i].key == "BASE_WIN_SCORE")
            {
                gangWarData[1] = int.Parse(otherDatas[i].value);
            }
            else if (otherDatas[i].key == "WIN_NUM")
            {
                gangWarData[2] = int.Parse(otherDatas[i].value);
            }
            else if (otherDatas[i].key == "CONTINUE_WIN_SCORE")
            {
                gangWarData[3] = int.Parse(otherDatas[i].value);
            }
            else if (otherDatas[i].key == "ENEMY_WIN_NUM")
            {
                gangWarData[4] = int.Parse(otherDatas[i].value);
            }
            else if (otherDatas[i].key == "ENEMY_NAME")
            {
                enmeyName = otherDatas[i].value;
            }
            else if (otherDatas[i].key == "END_WIN_SCORE")
            {
                gangWarData[5] = int.Parse(otherDatas[i].value);
            }
            else if (otherDatas[i].key == "BALANCE_SCORE")
            {
                gangWarData[6] = int.Parse(otherDatas[i].value);
            }
            else if (otherDatas[i].key == "ROBOT_BATTLE")
            {
                gangWarData[7] = int.Parse(otherDatas[i].value);
            }
        }
        SetGangWarResult(enmeyName, gangWarData, isWin);
    }

    private void SetGangWarResult(string enemyName, int[] otherData, int isWin)
    {
        // The raw result is stored in GangDataMng before any rows are built. Values other than 1
        // and 2 build no rows.
        GlobalData.GangDataMng.GameResult = isWin;
        if (isWin == 2)//失败
        {
            string[] loseData = new string[2];
            // When ROBOT_BATTLE is 1, a fixed localized name replaces the enemy name.
            loseData[0] = string.Format(LS.Str("gang_war_jiesuan07"), otherData[7] == 1 ? LS.Str("gang_war_shenmiluanjun") : enemyName);
            // The loss row shows the same sum as the win total, with a minus sign. For example,
            // 10, 5, 3 and 2 in slots 1, 3, 5 and 6 give "-20".
            loseData[1] = "-" + (otherData[1] + otherData[3] + otherData[5] + otherData[6]);
            List<string[]> loseList = new List<string[]>();
            loseList.Add(loseData);
            StartCoroutine(CreateGangWarItem(loseList, gangWarLoseGrid));
        }
        else if (isWin == 1)//胜利
        {
            List<string[]> winList = new List<string[]>();
            // Six rows, each a pair of label and value strings, filled below in display order.
            for (int i = 0; i < 6; i++)
            {
                string[] tempData = new string[2];
                winList.Add(tempData);
            }
            //胜点
            winList[0][0] = LS.Str("gang_war_jiesuan01");
            winList[0][1] = otherData[0].ToString();//BASE_WIN_PROGRESS
            //席位奖励
            winList[1][0] = LS.Str("gang_war_jiesuan02");
            winList[1][1] = otherData[1].ToString();
            //平衡分
            winList[2][0] = string.Format(LS.Str("gang_war_jiesuan03"), otherData[7] == 1 ? LS.Str("gang_war_shenmiluanjun") : enemyName);
            winList[2][1] = otherData[6].ToString();
            //战争奖励
            winList[3][0] = string.Format(LS.Str("gang_war_jiesuan04"), otherData[2]);
            winList[3][1] = otherData[3].ToString();
            //结束奖励
            winList[4][0] = string.Format(LS.Str("gang_war_jiesuan05"), otherData[7] == 1 ? LS.Str("gang_war_shenmiluanjun") : enemyName, otherData[4]);
            winList[4][1] = otherData[5].ToString();
            //合计
            winList[5][0] = LS.Str("gang_war_jiesuan06");
            // The total adds slots 1, 3, 5 and 6. BASE_WIN_PROGRESS in slot 0 is shown but not
            // added in.
            winList[5][1] = (otherData[1] + otherData[3] + otherData[5] + otherData[6]).ToString();
            StartCoroutine(CreateGangWarItem(winList, gangWarWinGrid));
        }
    }

    /// <summary>
    /// Adds one item per row under the grid, half a second apart, and asks the grid to reposition
    /// after each add so the rows appear one by one.
    /// </summary>
    private IEnumerator CreateGangWarItem(List<string[]> itemList, UIGrid parent)
    {
        for (int i = 0, length = itemList.Count; i < length; i++)
        {
            GameObject go = NGUITools.AddChild(parent.gameObject, gangWarItemPref);
            go.SetActive(true);
            go.GetComponent<UIGangWarResultItem>().Data = itemList[i];
            parent.repositionNow = true;
            yield return new WaitForSeconds(0.5f);
        }
    }

    private void VerifyGuide()
    {
        // With no guide data loaded, no lose guide is shown.
        if (GlobalData.GuideNewData.XmlData == null)
        {
            return;
        }
        //战斗失败提示
        if (HasGuide(BATTLE_LOSE_GUIDE) && GlobalData.GuideNewData.XmlData.ContainsKey(BATTLE_LOSE_GUIDE))
        {
            // The highlight below is placed on the second lose button, which OnButton2 handles and
            // which reports this guide as finished.
            GuideNewXmlData xmlData = GlobalData.GuideNewData.XmlData[BATTLE_LOSE_GUIDE];
            // guideRects is read as "width_height". With fewer than two parts the highlight stays
            // 140x140, and non-numeric parts make int.Parse throw.
            string[] strs = xmlData.guideRects.Split(new char[1] { '_' });
            Vector2 rectVec = new Vector2(140f, 140f);
            if (strs.Length >= 2)
            {
                rectVec = new Vector2(int.Parse(strs[0]), int.Parse(strs[1]));
            }

            //战斗失败触发新手引导
          
            ShowGuide(loseLayerBtn2.transform.position, rectVec, LS.StrWithCharp(xmlData.guideText), true);

            // A positive guideAudio id is played, passed as its number in string form.
            if (xmlData.guideAudio > 0)
            {
                AudioManager.Play(xmlData.guideAudio.ToString());
            }
        }
    }

    private bool HasGuide(int guidId)
    {
        //战斗失败引导-攻城界面胜利
        if (guidId == BATTLE_LOSE_GUIDE && GlobalData.CitySystemVo.CityDictionary != null && GlobalData.CitySystemVo.CityDictionary.ContainsKey(6) && GlobalData.CitySystemVo.CityDictionary[6].IsPassed && FightType != 10018 && FightType != 10019)
        {
            return !GlobalData.GuideNewData.IsFinishStep(guidId);
        }
        return false;
    }

    private void FinishGuide(int guidId)
    {
        GlobalData.GuideNewData.SendFinishGuide(guidId);
    }

    private void ShowGuide(Vector3 pos, Vector2 size, string content, bool isLeft)
    {
        // Does nothing when there is no SceneManager instance.
        if (SceneManager.Instance != null)
        {
            SceneManager.Instance.warInstance.battleGuidePanel.ShowSelectRectEffect(pos, size, content, isLeft);
        }
    }

    private void HidGuide()
    {
        if (SceneManager.Instance != null)
        {
            SceneManager.Instance.warInstance.battleGuidePanel.HidAllEffect();
        }
    }

    #endregion 内部成员函数

    #region 按钮

    private void OnBattleAgainOnce(GameObject obj)
    {
        // Checks isClick only, not the click lock. The window is closed first, then a new
        // GameObject carries BattleAgainOnceWaitTask, which survives the scene change and runs the
        // retry after 0.5 seconds.
        if (isClick)
        {
            return;
        }
        isClick = true;
        Close();
        GameObject c = new GameObject();
        var task = c.AddComponent<BattleAgainOnceWaitTask>();
        task.WaitTask(0.5f, FightType);
    }

    protected bool IsHasBattleAgain()
    {
        return BattleAgainOnceWaitTask.IsHasBattleAgain(FightType);
    }

    private void OnButton1(GameObject obj)
    {
        AudioManager.Play(AudioEnum.Audio_Close_Button_Click);
        // This check runs before the click guards, so a closed function shows its tooltip even
        // during the lock or after another button has been used.
        bool StrategosOpen = GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.Strategos);
        if (StrategosOpen == false)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.StrWithCharp("jiangjunfu_kaifangtishi"));
            return;
        }
        if (isClick || IsLockSceenClick())
        {
            return;
        }
        isClick = true;
        // Queued windows are cleared and StrategosPanel is recorded as LastSceneWindow before the
        // city scene is requested.
        WindowQueueManager.Instance.Clear();

        ApplicationGlobal.gameController.LastSceneWindow = WindowResId.StrategosPanel;
        SingletonMono<GameController>.Instance.EnterScene(SceneDefinition.CityScene);
        Close();
    }

    private void OnButton2(GameObject obj)
    {
        AudioManager.Play(AudioEnum.Audio_Close_Button_Click);

        if (isClick || IsLockSceenClick())
        {
            return;
        }
        isClick = true;
        GlobalData.PlayerVo.isRestPos = true;
        WindowQueueManager.Instance.Clear();

        ApplicationGlobal.gameController.LastSceneWindow = WindowResId.CardPanel;
        // If the lose guide is still due, its highlight is hidden and the step is sent as finished
        // before the window leaves.
        if (HasGuide(BATTLE_LOSE_GUIDE))
        {
            HidGuide();
            FinishGuide(BATTLE_LOSE_GUIDE);
        }
        SingletonMono<GameController>.Instance.EnterScene(SceneDefinition.CityScene);
        Close();
    }

    protected void ResultBytWarType(bool result, int resultType)
    {
        int type = FightType;
        int rewardCount = 2;
        // The listed FightType values hide Exp and Gold and lay out no reward slots. Every other
        // type lays out both.
        switch (type)
        {
            case 10018:
            case 10011:
            case 10021:
            case 10022:
                {
                    //战场胜利结算
                    rewards[0].gameObject.SetActive(false);
                    rewards[1].gameObject.SetActive(false);
                    rewardCount = 0;
                    break;
                }
            default:
                rewardCount = 2;
                break;
        }
        ShowReward(rewardCount);
        if (result)
        {
            warType = type;
        }
    }


    protected void ShowReward(int count)
    {
        for (int i = 0; i < count; i++)
        {
            GameObject item = rewards[i];
            item.SetActive(true);
            item.transform.localPosition = GetRewardPos(i, count);
        }
    }

    protected Vector3 GetRewardPos(int curIndex, int maxPosNum)
    {
        float itemWidth = 200;
        // Centers count items of width 200 around x 0. For 2 items startPos is -100, giving x -100
        // and 100; for 1 item x is 0. y is always -83.
        float startPos = -1 * maxPosNum * itemWidth * 0.5f + itemWidth * 0.5f;
        return new Vector3(itemWidth * curIndex + startPos, -83, 0);
    }

    protected virtual void CloseForm(GameObject obj)
    {
        // On a win still showing the star rating, the first tap swaps to the drop panel and
        // returns without playing the click sound, closing, or checking the lock.
        if (isWin && isshow_pingfen)
        {
            layerGuize.SetActive(false);
            LayerDiaoluo.SetActive(true);
            itemReward.SetActive(true);
            itemReward2.SetActive(true);
            isshow_pingfen = false;
            return;
        }

        AudioManager.Play(AudioEnum.Audio_Close_Button_Click);

        if (isClick || IsLockSceenClick())
        {
            return;
        }
        isClick = true;
        SingletonMono<GameController>.Instance.EnterScene(SceneDefinition.CityScene);
        Close();
    }

    protected virtual void Close()
    {
        // This window's own RemoveWindow handles the broadcast and destroys it.
        // BattleAgainOnceWaitTask sends the same message.
        Messenger.Broadcast(GameEvent.UI_REMOVE_PRINT_WINDOW.ToString());
    }

    protected bool IsLockSceenClick()
    {
        // True from the moment BattleResult stamps showWidonwsTime until lockSceenTime seconds
        // later, with the end point included.
        return Time.time <= showWidonwsTime + lockSceenTime;
    }
    #endregion
}

/*
 * Drives the main screen's function buttons, the chat strip and the glow effects on several
 * buttons. Initialize looks up labels and buttons by name, sets their localized text, wires click
 * handlers, attaches red-dot helper components and subscribes to Messenger events. Dispose removes
 * each of those subscriptions. Most clicks go to LoadModule, which matches the clicked object's
 * name against the stored buttons and opens a window, with some branches first checking
 * function-open state or whether recharge is enabled. Events from the server and managers show or
 * hide buttons, reposition the recharge row, and start coroutines that wait one frame and then
 * create each glow effect once and reuse it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Civil.Data;
using UnityEngine;
using Module.Log;


/// <summary>
/// 首页右边功能按键
/// </summary>
public class MainUIButton : WindowControl
{
    #region 属性定义

    // 按键
    private GameObject CurrentMissionButton;        // 主角任务
    private GameObject CurrentGrowButton;                // 成就
    private GameObject RoleInfoButton;                // 人物
    private GameObject CardButton;                                        // 武将
    private GameObject GeneralButton;                            // 军师
    private GameObject PKButton;                                    // 天下第一
    private GameObject RankingButton;                            // 排行榜
    private GameObject FriendButton;                                // 好友
    private GameObject ChatButton;                                // 聊天按钮
    private GameObject ChatButton_Hint;                         // 聊天按钮红点显示
    private GameObject ShopButton;                                // 商店
    private GameObject BagButton;                                    // 包裹
    private GameObject ActivityButton;                        // 活动按钮
    private GameObject EmailButton;                                // 邮箱
    private GameObject MysteryButton;                            // 神秘商店
    private GameObject GrowMissionButton;              // 派遣任务
    private GameObject DailyMissionButton;                //  日常任务
    private GameObject GoldenTouchButton;                //  点金手
    private GameObject GangButton;                                //  军团按钮
    private GameObject HouseButton;                                // 家园
    private GameObject StoneMatrixButton;                            // 石阵
    private GameObject FuBenCollectButton;                            // 遗迹副本收藏
    private GameObject FacebookButton;                            // facebook分享
    private GameObject FirstRechargeButton;                            // 首充活动

    private GameObject MonthCardButton;                            // 月卡活动
    private GameObject OnLineRewardButton;                            // 在线奖励活动
    private GameObject NoobWeekButton;                                   // 新手周活动
    private GameObject StrategyButton;                               // 新手攻略
    private GameObject CityWarLogButton;                            // 城战战报

    /// <summary>
    /// Button that recenters the map on the player's current city; see MoveRoleCurrentPos.
    /// </summary>
    private GameObject currentRolePos;
    /// <summary>
    /// VIP button; LoadModule opens the VIP window for it.
    /// </summary>
    private GameObject playerVipBtn;
    private GameObject chatContainer;    // 聊天栏位
    private GameObject ToggleButton;            // 控制其他按钮的开关
    private GameObject bottomContainer;            // 放所有功能按钮的的容器
    private GameObject ToggleSprite;            // 开关的箭头，控制其方向
    private GameObject effectGo;                                    //pvp图标特效
    private GameObject effectGangObj;                            //军团正在战斗图标特效
    private GameObject firstRechargeEffectObj;                            //首充按钮特效
    private GameObject FacebookEffectObj;						            //Facebook按钮特效
    private GameObject monthCardEffectObj;						            //月卡按钮特效
    private GameObject CurrentMissionEffectObj;                            // 主线任务 图标特效
    private GameObject onLineRewardEffectObj;                               //在线礼包领取场上特效
    /// <summary>
    /// Grid holding the top-left buttons. Its repositionNow flag is set whenever the online-reward
    /// or noob-week button is shown or hidden, so the remaining buttons close the gap.
    /// </summary>
    private UIGrid topLeftBtnUpGrid;
    private UILabel lblOnLineLastTime;                             // 在线领奖剩余时间
    /// <summary>
    /// Fetched or added on this same game object in Initialize, and given a back reference to this
    /// component before its own Initialize runs.
    /// </summary>
    public RedManager redManager;
    /// <summary>
    /// Small recharge-gift panel, wrapped and initialized once in Initialize.
    /// </summary>
    public RechargeGiftSmallPanel rechargeGiftItem;

    /* 
    * 逻辑数据
    * */
    private int chatContentListLength = 5;

    /* 
    * 状态数据
    * */
    bool IsShowButtons = false;    // 按键是否开启状态

    /*
     * 主界面聊天板
     * */
    private UITextList textList;
    /// <summary>
    /// The most recent chat strings, oldest first, capped at chatContentListLength (5) by
    /// OnShowMsg. It is only created in Initialize.
    /// </summary>
    private List<string> chatContentList;

    /// <summary>
    /// Returns the live list itself, so callers see later changes and can change it.
    /// </summary>
    public List<string> ChatContentList
    {
        get
        {
            return chatContentList;
        }
    }

    #endregion

    #region 模块接口
    /// <summary>
    /// Sets up the screen. Every field is looked up with Find before the handlers that read it are
    /// registered, and chatContentList is created before the chat subscriptions and the
    /// ShowLastChat coroutine that append to it.
    /// </summary>
    public override void Initialize()
    {
        (Find("ButtonCurrentMissionLbl1") as UILabel).text = LS.StrWithCharp("file_cs_mainrenwu");
        (Find("ButtonActivityLbl") as UILabel).text = LS.StrWithCharp("file_cs_mainhuodong");
        (Find("ButtonDailyMissionLbl") as UILabel).text = LS.StrWithCharp("file_cs_mainshengji");
        (Find("ButtonShopLbl") as UILabel).text = LS.StrWithCharp("file_cs_mainchongzhi");

        (Find("ButtonCardMysteryLabel") as UILabel).text = LS.StrWithCharp("file_cs_mainchouka");
        (Find("ButtonPKLabel") as UILabel).text = LS.StrWithCharp("fairplay_11");
        (Find("ButtonFriendLabel") as UILabel).text = LS.StrWithCharp("file_cs_mainhaoyou");
        (Find("ButtonEmailLabel") as UILabel).text = LS.StrWithCharp("file_cs_mainyoujian");
        (Find("ButtonRankListLabel") as UILabel).text = LS.StrWithCharp("file_cs_mainpaihang");
        (Find("ButtonHomesteadLabel") as UILabel).text = LS.StrWithCharp("file_cs_mainjiayuan");
        (Find("ButtonBagLabel") as UILabel).text = LS.StrWithCharp("file_cs_mainbeibao");
        (Find("ButtonStoneMatrixLabel") as UILabel).text = LS.StrWithCharp("file_cs_mainzhenfa");
        (Find("ButtonGrowMissionLabel") as UILabel).text = LS.StrWithCharp("file_cs_mainchengjiu");
        (Find("ButtonGeneralLabel") as UILabel).text = LS.StrWithCharp("file_cs_mainjiangjun");
        (Find("ButtonGangLabel") as UILabel).text = LS.StrWithCharp("file_cs_maingonghui");
        (Find("ButtonCardLabel") as UILabel).text = LS.StrWithCharp("file_cs_mainbingying");
        (Find("ButtonCurrentMissionLabel1") as UILabel).text = LS.Str("dialogue_main");
        (Find("lblFirstRecharge") as UILabel).text = LS.Str("ex_open_icon1_1");
        (Find("lblRelicFuBen") as UILabel).text = LS.Str("yiji_taitou");
        (Find("lblMonthCard") as UILabel).text = LS.Str("recharge_month_card_04");
        (Find("lbl_onLineRewardInfo") as UILabel).text = LS.Str("zaixianjiangli_02");
        (Find("lblSevenGoals") as UILabel).text = LS.Str("ex_sc_week_task_name_82");
        (Find("Label_strategy") as UILabel).text = LS.Str("ex_c_NoviceRaiders");

        // Must be found before any handler that sets repositionNow on it.
        topLeftBtnUpGrid = Find("TopLeftBtnUp") as UIGrid;
        lblOnLineLastTime = Find("lbl_OnLineLastTime") as UILabel;

        // 按键
        CurrentMissionButton = Find("CurrentMissionButton") as GameObject;
        CurrentGrowButton = Find("CurrentGrowButton") as GameObject;
        RoleInfoButton = Find("RoleInfoButton") as GameObject;
        ActivityButton = Find("ActivityButton") as GameObject;
        DailyMissionButton = Find("DailyMissionButton") as GameObject;
        FacebookButton = Find("ButtonFacebook") as GameObject;
        ShopButton = Find("ShopButton") as GameObject;
        GoldenTouchButton = Find("GoldenTouchButton") as GameObject;
        MysteryButton = Find("MysteryButton") as GameObject;
        PKButton = Find("PKButton") as GameObject;
        bottomContainer = Find("bottomContainer") as GameObject;
        FriendButton = Find("FriendButton") as GameObject;
        EmailButton = Find("EmailButton") as GameObject;
        RankingButton = Find("RankingButton") as GameObject;
        HouseButton = Find("HouseButton") as GameObject;
        BagButton = Find("BagButton") as GameObject;
        StoneMatrixButton = Find("StoneMatrixButton") as GameObject;
        GrowMissionButton = Find("GrowMissionButton") as GameObject;
        GeneralButton = Find("GeneralButton") as GameObject;
        GangButton = Find("GangButton") as GameObject;
        CardButton = Find("CardButton") as GameObject;
        ToggleButton = Find("ToggleButton") as GameObject;
        ToggleSprite = Find("ToggleSprite") as GameObject;
        ChatButton = Find("ChatButton") as GameObject;
        // The chat red dot is a child named SpriteHint. It starts hidden, ShowChatBtnHint shows
        // it, and opening chat through LoadModule hides it.
        ChatButton_Hint = ChatButton.transform.Find("SpriteHint").gameObject;
        ChatButton_Hint.SetActive(false);
        playerVipBtn = Find("playerVipBtn") as GameObject;
        chatContainer = Find("chatContainer") as GameObject;
        textList = Find("chatContainerList") as UITextList;
        FuBenCollectButton = Find("ButtonRelicFuBen") as GameObject;
        FirstRechargeButton = Find("ButtonFirstRecharge") as GameObject;
        MonthCardButton = Find("ButtonMonthCard") as GameObject;
        OnLineRewardButton = Find("btn_onLineReward") as GameObject;
        NoobWeekButton = Find("Button5NookWeek") as GameObject;
        currentRolePos = Find("roleCurrentPos") as GameObject;
        StrategyButton = Find("Button4Strategy") as GameObject;
        CityWarLogButton = Find("ButtonCityWarLog") as GameObject;

        // 导航到當前位置
        UIEventListener.Get(currentRolePos).onClick = MoveRoleCurrentPos;
        // 点击主界面左下角
        UIEventListener.Get(CurrentMissionButton).onClick = GotoMissionSource;
        // 成就
        UIEventListener.Get(CurrentGrowButton).onClick = LoadModule;
        // 人物
        UIEventListener.Get(RoleInfoButton).onClick = LoadModule;
        // 武将
        UIEventListener.Get(CardButton).onClick = LoadModule;
        // 军师
        UIEventListener.Get(GeneralButton).onClick = LoadStrategosModule;
        // 打开PK界面
        UIEventListener.Get(PKButton).onClick = LoadModule;
        // 排行榜
        UIEventListener.Get(RankingButton).onClick = LoadModule;
        // 聊天
        UIEventListener.Get(ChatButton).onClick = LoadModule;
        // 好友
        UIEventListener.Get(FriendButton).onClick = LoadModule;
        // 商店
        UIEventListener.Get(ShopButton).onClick = LoadModule;
        // 包裹
        UIEventListener.Get(BagButton).onClick = LoadModule;
        // 打开活动按钮
        UIEventListener.Get(ActivityButton).onClick = LoadModule;
        // 邮箱
        UIEventListener.Get(EmailButton).onClick = LoadModule;
        // 神秘商店按钮
        UIEventListener.Get(MysteryButton).onClick = LoadModule;
        // playerVip按钮
        UIEventListener.Get(playerVipBtn).onClick = LoadModule;
        //任务按钮
        UIEventListener.Get(GrowMissionButton).onClick = LoadModule;
        //每日任务按钮
        UIEventListener.Get(DailyMissionButton).onClick = LoadModule;
        //点金手按钮
        UIEventListener.Get(GoldenTouchButton).onClick = LoadModule;
        // 家园
        UIEventListener.Get(HouseButton).onClick = GoToHouse;
        // 石阵
        UIEventListener.Get(StoneMatrixButton).onClick = LoadModule;
        //军团
        UIEventListener.Get(GangButton).onClick = LoadModule;
        // bottomContainer 显示/隐藏 
        UIEventListener.Get(ToggleButton).onClick = ShowOrHideButtons;
        //遗迹副本收藏按钮
        UIEventListener.Get(FuBenCollectButton).onClick = LoadModule;
        //facebook分享按钮
        UIEventListener.Get(FacebookButton).onClick = OnClickFacebook;
        //首充礼包
        UIEventListener.Get(FirstRechargeButton).onClick = LoadModule;
        // 月卡
        UIEventListener.Get(MonthCardButton).onClick = OnClickMonthCard;
        // The online-reward and noob-week buttons bypass LoadModule and open their windows
        // directly.
        UIEventListener.Get(OnLineRewardButton).onClick = OnClickOnLineReward;
        UIEventListener.Get(NoobWeekButton).onClick = OnNoobWeekClick;
        // 聊天
        UIEventListener.Get(chatContainer).onClick = LoadModule;
        // The strategy button goes through LoadModule, which has a branch for its name.
        UIEventListener.Get(StrategyButton).onClick = LoadModule;
        //战报配置
        UIEventListener.Get(CityWarLogButton).onClick = OnCityWarLog;

        // 购买礼包
        var item = Find("RechargeGiftSmallPanel") as GameObject;
        // The gift panel is wrapped through ScriptManager and initialized here, so it is ready as
        // soon as the main UI is.
        rechargeGiftItem = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<RechargeGiftSmallPanel>(item);
        rechargeGiftItem.Initialize();

        // 代码执行部分
        GlobalData.BagVector = ToggleButton.transform.localPosition;        // 记录开关按钮的位置

        // Red-tip behaviours are attached to the buttons they mark. The activity one is attached
        // by class name through the script manager; the rest are added as typed components.
        ApplicationGlobal.scriptManager.WrapperScriptBehaviour(ActivityButton, "", "module.activity.RedTipsActivity");
        DailyMissionButton.AddComponent<ItemButtonDailyMission>();
        HouseButton.AddComponent<RedTipsFarm>();
        StoneMatrixButton.AddComponent<RedTipsStoneMatrix>();
        BagButton.AddComponent<BagTip>();
        GrowMissionButton.AddComponent<ItemButtonGrowMission>();
        // GetIfNotAdd reuses a RedManager that is already on the object. The back reference is set
        // before its Initialize call.
        this.redManager = GameObjectUtility.GetIfNotAdd<RedManager>(this.gameObject);
        redManager.mainUIButton = this;
        redManager.Initialize();

        // Must exist before any OnShowMsg call, including the OnEnable path, or the Add on the
        // list would fail.
        chatContentList = new List<string>();
        // AddMissingComponent only adds CityWarLogRedTips when the button does not already have
        // one.
        NGUITools.AddMissingComponent<CityWarLogRedTips>(CityWarLogButton);
        GeneralButton.AddComponent<StrategosTip>();
        CardButton.AddComponent<ItemButtonDailyCard>();
        ToggleButton.AddComponent<RedTipsButtonToggle>();
        MysteryButton.AddComponent<ItemButtonDailyCardBag>();
        GangButton.AddComponent<RedTipsGang>();
        // First-recharge and noob-week start hidden; UpdataFirstRechargeBtn, UpdateNookWeekBtn and
        // OnUpdateFunctionState decide later whether they appear.
        FirstRechargeButton.SetActive(false);
        NoobWeekButton.SetActive(false);
        // Each listener added from here on has a matching RemoveListener in Dispose. A new
        // subscription needs its removal added there too, with the same key and signature.
        Messenger.AddListener<string>("chat_new_world_msg", OnShowMsg);
        Messenger.AddListener(FunctionOpenEvent.FunctionOpenInfo.ToString(), OnShowPVP);
        Messenger.AddListener(ShopEvent.Recharge_OK.ToString(), HideFristRechargeBtn);        // 发送成功就充置首充按钮消失
        Messenger.AddListener(ShopEvent.MONTH_CARD_INFO.ToString(), SetMonthCardButton);
        Messenger.AddListener(ShopEvent.BUY_MONTH_CARD_OK.ToString(), HideMonthCardEffect);

        Messenger.AddListener<byte>(FirstRechargeEvent.FIRSTCHARGE_STATE.ToString(), UpdataFirstRechargeBtn);
        Messenger.AddListener<C2062_GC_GET_GANG_WAR_STATE>(GangEvent.GANG_WAR_START_OPEN_ACTIVITY.ToString(), ShowGangActivity);
        Messenger.AddListener<bool>("ShowMainMission", ShowMainMissionEffect);
        // Protocol listener keyed by the numeric id converted to a string. It refreshes the
        // Facebook and noob-week buttons.
        Messenger.AddListenerProtocol(20010146.ToString(), OnUpdateFunctionState);
        Messenger.AddListener<long>(OnLineRewardManage.ONLINERWARD_CHANGEBUTTONSTATE, UpdataOnLineRwardState);
        Messenger.AddListener<long>(OnLineRewardManage.ONLINERWARD_CHANGETIME, SetLastOnLineRwardTime);
        Messenger.AddListener<bool>(NoobWeekManager.NookWeek_UpdateActivityState, UpdateNookWeekBtn);
        Messenger.AddListener<ChannelType>(ChatEvent.SERVER_CHAT.ToString(), ShowChatBtnHint);
        // The Facebook glow is started unconditionally. ShowLastChat replays the cached chat lines
        // one frame later.
        StartCoroutine(FacebookEffect());
        StartCoroutine(ShowLastChat());

        // When the online-reward manager reports a false state, -1 is passed through the normal
        // update path, which hides the button and repositions the grid.
        if (!OnLineRewardManage.GetInstance().GetState)
        {
            UpdataOnLineRwardState(-1);
        }
    }

    /// <summary>
    /// Removes every Messenger listener added in Initialize, so destroyed UI objects stop receiving
    /// events.
    /// </summary>
    public override void Dispose()
    {
        Messenger.RemoveListener<string>("chat_new_world_msg", OnShowMsg);
        Messenger.RemoveListener(FunctionOpenEvent.FunctionOpenInfo.ToString(), OnShowPVP);
        Messenger.RemoveListener(ShopEvent.Recharge_OK.ToString(), HideFristRechargeBtn);
        Messenger.RemoveListener(ShopEvent.MONTH_CARD_INFO.ToString(), SetMonthCardButton);
        Messenger.RemoveListener(ShopEvent.BUY_MONTH_CARD_OK.ToString(), HideMonthCardEffect);

        Messenger.RemoveListener<byte>(FirstRechargeEvent.FIRSTCHARGE_STATE.ToString(), UpdataFirstRechargeBtn);
        Messenger.RemoveListener<C2062_GC_GET_GANG_WAR_STATE>(GangEvent.GANG_WAR_START_OPEN_ACTIVITY.ToString(), ShowGangActivity);
        Messenger.RemoveListener<bool>("ShowMainMission", ShowMainMissionEffect);
        Messenger.RemoveListenerProtocol(20010146.ToString(), OnUpdateFunctionState);
        Messenger.RemoveListener<long>(OnLineRewardManage.ONLINERWARD_CHANGEBUTTONSTATE, UpdataOnLineRwardState);
        Messenger.RemoveListener<long>(OnLineRewardManage.ONLINERWARD_CHANGETIME, SetLastOnLineRwardTime);
        Messenger.RemoveListener<bool>(NoobWeekManager.NookWeek_UpdateActivityState, UpdateNookWeekBtn);
        Messenger.RemoveListener<ChannelType>(ChatEvent.SERVER_CHAT.ToString(), ShowChatBtnHint);
    }
    /// <summary>
    /// True creates the main-mission glow if needed and shows it. False only deactivates it,
    /// keeping the object for the next show.
    /// </summary>
    private void ShowMainMissionEffect(bool _show)
    {
        if (_show)
        {
            StartCoroutine(CurrentMissionEffect());
        }
        else
        {
            if (CurrentMissionEffectObj != null)
            {
                CurrentMissionEffectObj.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Each time the screen is enabled, the last world message is pushed through OnShowMsg so the
    /// chat strip is not blank.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        OnShowMsg(GlobalData.Chatvo.LastMsg);  // 显示主界面跑马灯栏
    }

    /// <summary>
    /// Looks up the current city in the city dictionary and broadcasts that city's coordinate id so
    /// the map moves there.
    /// </summary>
    private void MoveRoleCurrentPos(GameObject go)
    {
        AudioManager.Play(AudioEnum.Audio_Button_Click);

        CitySystemItemVo currentPositionVo = GlobalData.CitySystemVo.CityDictionary[GlobalData.CitySystemVo.CurrentCity];
        Messenger.Broadcast<int>("move_to_coordinate_by_id", currentPositionVo.BaseData.coordinate_id);
    }

    /// <summary>
    /// Ignored until the NoobWeek function is open. After that the button follows isOpen, its red
    /// dot follows the base mark flag, and the grid re-lays out.
    /// </summary>
    private void UpdateNookWeekBtn(bool isOpen)
    {
        if (!GlobalData.PlayerVo.IsFunctionOpen(FunctionStateType.NoobWeek))
        {
            return;
        }
        NoobWeekButton.SetActive(isOpen);
        NoobWeekButton.transform.FindChild("SpriteHint").gameObject.SetActive(GlobalData.NoobWeekManager.noobWeekMarkVo.baseMark);
        topLeftBtnUpGrid.repositionNow = true;
    }

    /// <summary>
    /// Only world and gang messages light the chat red dot, and only while chat is closed.
    /// ChatState is set true when LoadModule opens the chat panel.
    /// </summary>
    private void ShowChatBtnHint(ChannelType type)
    {
        switch (type)
        {
            case ChannelType.WORLD:
            case ChannelType.GANG:
                if (!GlobalData.Chatvo.ChatState)
                {
                    ChatButton_Hint.SetActive(true);
                }
                break;
        }
    }

    /// <summary>
    /// Lays out the recharge row in steps of 90 on x. For state 1 or 2, first-recharge sits at 90,
    /// strategy at 180 and Facebook at 270. For state 3, first-recharge is hidden, so strategy
    /// moves to 90 and Facebook to 180. Any other state changes nothing.
    /// </summary>
    private void UpdataFirstRechargeBtn(byte fristRechargeState)
    {
        // With recharge disabled, both recharge buttons are hidden and strategy and Facebook shift
        // down to 0 and 90.
        if (!GameCommonValue.OpenRecharge)
        {
            FirstRechargeButton.SetActive(false);
            MonthCardButton.gameObject.SetActive(false);
            StrategyButton.transform.localPosition = Vector3.zero;
            FacebookButton.transform.localPosition = new Vector3(90, 0, 0);
            return;
        }

        if (fristRechargeState == 1 || fristRechargeState == 2)
        {
            FirstRechargeButton.SetActive(true);
            MonthCardButton.gameObject.SetActive(true);
            FirstRechargeButton.transform.localPosition = new Vector3(90, 0, 0);
            StrategyButton.transform.localPosition = new Vector3(180, 0, 0);
            FacebookButton.transform.localPosition = new Vector3(270, 0, 0);
            // States 1 and 2 also get the gift glow on the first-recharge button.
            StartCoroutine(FirstRechargeEffect());
        }
        else if (fristRechargeState == 3)
        {
            if (firstRechargeEffectObj != null)
            {
                // Destroying the glow makes the field compare equal to null, so a later
                // FirstRechargeEffect creates a new one.
                GameObject.DestroyImmediate(firstRechargeEffectObj);
            }
            FirstRechargeButton.SetActive(false);
            MonthCardButton.gameObject.SetActive(true);
            StrategyButton.transform.localPosition = new Vector3(90, 0, 0);
            FacebookButton.transform.localPosition = new Vector3(180, 0, 0);
        }
    }

    /// <summary>
    /// Runs on a successful recharge. It uses the same layout as state 3, but leaves the month-card
    /// button untouched.
    /// </summary>
    private void HideFristRechargeBtn()
    {
        if (firstRechargeEffectObj != null)
        {
            GameObject.DestroyImmediate(firstRechargeEffectObj);
        }

        FirstRechargeButton.SetActive(false);
        StrategyButton.transform.localPosition = new Vector3(90, 0, 0);
        FacebookButton.transform.localPosition = new Vector3(180, 0, 0);
    }

    /// <summary>
    /// Uses the shop data. isCanReceive 1 shows the button with a glow; 0 with leftDay 0 does the
    /// same; 0 with leftDay above 0 only removes the glow. Any other combination changes nothing,
    /// and this method never hides the button.
    /// </summary>
    private void SetMonthCardButton()
    {
        if (!GameCommonValue.OpenRecharge)
        {
            return;
        }

        int isCanReceive = GlobalData.ShopData.isCanReceive;
        int leftDay = GlobalData.ShopData.leftDay;

        if (isCanReceive == 1)
        {
            MonthCardButton.gameObject.SetActive(true);
            StartCoroutine(MonthCardEffect());
        }
        else if (isCanReceive == 0 && leftDay == 0)
        {
            MonthCardButton.gameObject.SetActive(true);
            StartCoroutine(MonthCardEffect());
        }
        else if (isCanReceive == 0 && leftDay > 0)
        {
            HideMonthCardEffect();
        }
    }

    /// <summary>
    /// Destroys rather than hides, so the next MonthCardEffect builds a fresh glow.
    /// </summary>
    private void HideMonthCardEffect()
    {
        if (monthCardEffectObj != null)
        {
            GameObject.DestroyImmediate(monthCardEffectObj);
        }
    }

    /// <summary>
    /// 打开或者关闭bottomContainer
    /// </summary>
    /// <param name="go"></param>
    private void ShowOrHideButtons(GameObject go)
    {
        // IsShowButtons only flips when a tween finishes. A click during the 0.5 s move still sees
        // the old value and starts the same tween again.
        AudioManager.Play(AudioEnum.Audio_Button_Click);
        if (!IsShowButtons)    // 显示
        {
            // Opening slides the container to local y 168 and turns the arrow to -180 degrees.
            // Closing slides it to -180 and turns the arrow back to 0.
            LeanTween.moveLocalY(bottomContainer, 168f, 0.5f).onComplete = () =>
            {
                IsShowButtons = true;
            };
            LeanTween.rotateZ(ToggleSprite, -180, 0.5f);
        }
        else
        {
            LeanTween.moveLocalY(bottomContainer, -180f, 0.5f).onComplete = () =>
            {
                IsShowButtons = false;
            };
            LeanTween.rotateZ(ToggleSprite, 0, 0.5f);
        }
    }

    /// <summary>
    /// The protocol payload is not read. Visibility comes only from the player's function-open
    /// flags, and an open noob week also triggers the base-info and mark requests.
    /// </summary>
    private void OnUpdateFunctionState(object var)
    {
        NGUITools.SetActive(FacebookButton, GlobalData.PlayerVo.IsFunctionOpen(FunctionStateType.Facebook));
        NGUITools.SetActive(NoobWeekButton, GlobalData.PlayerVo.IsFunctionOpen(FunctionStateType.NoobWeek));
        if (GlobalData.PlayerVo.IsFunctionOpen(FunctionStateType.NoobWeek))
        {
            NoobWeekController.Instance.CG_NOOB_WEEK_BASE_INFO();
            NoobWeekController.Instance.CG_NOOB_WEEK_MARK();
        }
        topLeftBtnUpGrid.repositionNow = true;
    }

    private void OnClickFacebook(GameObject go)
    {
        // Passes straight to the SDK singleton's Share.
        SingletonMono<SDKClass>.GetInstance().Share();
    }

    private void OnCityWarLog(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.CityWarLogPanel);
    }

    /// <summary>
    /// Shows a tooltip instead of opening the window when recharge is disabled.
    /// </summary>
    private void OnClickMonthCard(GameObject go)
    {
        if (!GameCommonValue.OpenRecharge)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("vip_recharge_function_not_open"));
            return;
        }
        WindowStack.Instance.OpenWindow(WindowResId.MonthCardPanel);
    }

    private void OnClickOnLineReward(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.OnLineRwardPanel);
    }

    private void OnNoobWeekClick(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.NoobWeekPanel);
    }

    /// <summary>
    /// IsOpenFunction shows the not-open tooltip itself. OpenShop is cleared before entering the
    /// home scene.
    /// </summary>
    private void GoToHouse(GameObject obj)
    {
        if (!IsOpenFunction(EFunctions.StuScene))
        {
            return;
        }
        GlobalData.HouseDataMng.OpenShop = false;
        ApplicationGlobal.gameController.EnterScene(SceneDefinition.HouseMyScene);
    }

    /// <summary>
    /// Null or empty text, or a missing text list, is ignored. Each message goes to the UI list,
    /// and the string list keeps the newest five. For example, with five entries the oldest at
    /// index 0 is removed before the sixth is added.
    /// </summary>
    private void OnShowMsg(string str)
    {
        if (string.IsNullOrEmpty(str) || textList == null)
        {
            return;
        }
        if (str.Length > 0)
        {
            textList.Add(str);
            if (chatContentList.Count >= chatContentListLength)
            {
                chatContentList.Remove(chatContentList[0]);
            }
            chatContentList.Add(str);
        }
    }

    /// <summary>
    /// Shows the PVP glow when PVP is open and hides it otherwise, keeping the object for reuse.
    /// </summary>
    private void OnShowPVP()
    {
        //检查PVP功能是否开启
        FunctionOpenVO funInfoVO = GlobalData.FunctionOpenVO;
        if (funInfoVO.GetState(EFunctions.PVP))
        {
            StartCoroutine(PVPEffect());
        }
        else
        {
            if (effectGo != null)
                effectGo.SetActive(false);
        }
    }

    /// <summary>
    /// Does nothing unless the Camp function is open. The glow is shown only when state is 2 and
    /// isApply is 1; any other pair hides it.
    /// </summary>
    private void ShowGangActivity(C2062_GC_GET_GANG_WAR_STATE data)
    {
        if (!GlobalData.FunctionOpenVO.GetState(EFunctions.Camp))
        {
            return;
        }
        if (data.state == 2 && data.isApply == 1)
        {
            StartCoroutine(GangEffect());
        }
        else
        {
            if (effectGangObj != null)
                effectGangObj.SetActive(false);
        }
    }

    /// <summary>
    /// 军团战显示
    /// </summary>
    /// <returns></returns>
    IEnumerator GangEffect()
    {
        // Each effect coroutine waits one frame, creates its effect under the button only if it
        // has none yet, sets its scale and offset, then activates it. Repeated calls therefore
        // reuse one object.
        yield return null;
        if (effectGangObj == null)
        {
            effectGangObj = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_JDgonghui", GangButton);
            effectGangObj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            effectGangObj.transform.localPosition = new Vector3(0, 1, 0);
        }
        effectGangObj.SetActive(true);
    }

    /// <summary>
    /// PVP图标显示
    /// </summary>
    /// <returns></returns>
    IEnumerator PVPEffect()
    {
        yield return null;
        if (effectGo == null)
        {
            // The PVP glow uses its own offset of (-4, -17) under the PK button.
            effectGo = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_paiweisai", PKButton);
            effectGo.transform.localScale = Vector3.one;
            effectGo.transform.localPosition = new Vector3(-4, -17, 0);
        }
        effectGo.SetActive(true);
    }


    /// <summary>
    /// 首充图标显示
    /// </summary>
    /// <returns></returns>
    IEnumerator FirstRechargeEffect()
    {
        yield return null;
        if (firstRechargeEffectObj == null)
        {
            firstRechargeEffectObj = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_UIlibao", FirstRechargeButton);
            firstRechargeEffectObj.transform.localScale = Vector3.one;
            firstRechargeEffectObj.transform.localPosition = new Vector3(-1, 0, 0);
        }
        firstRechargeEffectObj.SetActive(true);
    }

    /// <summary>
    /// 主线任务图标显示
    /// </summary>
    /// <returns></returns>
    IEnumerator CurrentMissionEffect()
    {
        yield return null;
        if (CurrentMissionEffectObj == null)
        {
            CurrentMissionEffectObj = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_UIzhuxian", CurrentMissionButton);
            CurrentMissionEffectObj.transform.localScale = Vector3.one;
            CurrentMissionEffectObj.transform.localPosition = new Vector3(-1, 0, 0);
        }
        CurrentMissionEffectObj.SetActive(true);
    }

    /// <summary>
    /// 显示上一次聊天数据
    /// </summary>
    /// <returns></returns>
    IEnumerator ShowLastChat()
    {
        // After one frame, each cached message is passed in order through OnShowMsg, so the string
        // list ends up with at most the last five.
        yield return null;
        LinkedList<string> lastList = GlobalData.Chatvo.CacheLastMsgs;
        var etr = lastList.GetEnumerator();
        while (etr.MoveNext())
        {
            OnShowMsg(etr.Current);
        }
    }

    /// <summary>
    /// facebook按钮图标显示
    /// </summary>
    /// <returns></returns>
    IEnumerator FacebookEffect()
    {
        yield return null;
        if (FacebookEffectObj == null)
        {
            // The Facebook, month-card and online-reward glows reuse the same gift effect prefab
            // as first-recharge, each parented to its own button.
            FacebookEffectObj = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_UIlibao", FacebookButton);
            FacebookEffectObj.transform.localScale = Vector3.one;
            FacebookEffectObj.transform.localPosition = new Vector3(-1, 0, 0);
        }
        FacebookEffectObj.SetActive(true);
    }

    /// <summary>
    /// 月卡图标显示
    /// </summary>
    /// <returns></returns>
    IEnumerator MonthCardEffect()
    {
        yield return null;
        if (monthCardEffectObj == null)
        {
            monthCardEffectObj = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_UIlibao", MonthCardButton);
            monthCardEffectObj.transform.localScale = Vector3.one;
            monthCardEffectObj.transform.localPosition = new Vector3(-1, 0, 0);
        }
        monthCardEffectObj.SetActive(true);
    }

    /// <summary>
    /// 在线礼包按钮场上
    /// </summary>
    /// <returns></returns>
    IEnumerator OnLineRewardEffect()
    {
        yield return null;
        if (onLineRewardEffectObj == null)
        {
            onLineRewardEffectObj = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_UIlibao", OnLineRewardButton);
            onLineRewardEffectObj.transform.localScale = Vector3.one;
            onLineRewardEffectObj.transform.localPosition = new Vector3(-1, 0, 0);
        }
        onLineRewardEffectObj.SetActive(true);
    }

    //关闭在线领取奖品的特效
    private void CloseOnLineRewardEffect()
    {
        // Only deactivates the glow, so a later OnLineRewardEffect reactivates the same object.
        if (onLineRewardEffectObj != null)
        {
            onLineRewardEffectObj.SetActive(false);
        }
    }

    public void Dispose(bool gc = false)
    {
    }


    #endregion

    /// <summary>
    /// Opens the strategos window only when the Generals function is open; otherwise IsOpenFunction
    /// shows the tooltip.
    /// </summary>
    private void LoadStrategosModule(GameObject go)
    {
        if (!IsOpenFunction(EFunctions.Generals))
        {
            return;
        }
        WindowStack.Instance.OpenWindow(WindowResId.StrategosPanel);
    }

    /// <summary>
    /// 是否开启功能
    /// </summary>
    /// <param name="functions"></param>
    /// <returns></returns>
    private bool IsOpenFunction(EFunctions functions)
    {
        // Returns the function's open state and, as a side effect, shows the configured not-open
        // tip when it is closed.
        bool state = GlobalData.FunctionOpenVO.GetState(functions);
        if (!state)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(GlobalData.FunctionOpenVO.NotOpenTips(functions));
        }
        return state;
    }

    /// <summary>
    /// 加载【二级菜单】模块
    /// </summary>
    /// <param name="obj">点击的模块按钮</param>
    private void LoadModule(GameObject obj)
    {
        // Dispatches on the clicked object's name, so each button needs a distinct name; if two
        // matched, the earlier branch would win. In gated branches the name is tested before
        // IsOpenFunction, so the tooltip appears only for the clicked button. When the function is
        // closed, the rest of the chain finds no other match and no window opens.
        if (obj.name.Equals(RoleInfoButton.name))
        {
            AudioManager.Play(AudioEnum.Audio_Popup_Window);
            WindowStack.Instance.OpenWindow(WindowResId.PlayerInformationPanel);
        }
        else if (obj.name.Equals(CardButton.name))
        {
            // The card window opens with isRestPos set on the player data.
            GlobalData.PlayerVo.isRestPos = true;
            WindowStack.Instance.OpenWindow(WindowResId.CardPanel);
        }
        else if (obj.name.Equals(PKButton.name) && IsOpenFunction(EFunctions.PVP))
        {
            WindowStack.Instance.OpenWindow(WindowResId.PVPOpenInfoPanel);
        }
        else if (obj.name.Equals(ChatButton.name) || obj.name.Equals(chatContainer.name))
        {
            // The red dot is cleared on any chat click. The panel only opens, and ChatState only
            // becomes true, when the current scene is a big map with a chat panel, opened on the
            // ALL channel.
            ChatButton_Hint.SetActive(false);
            WindowStack.Instance.GetBaseDict();
            AudioManager.Play(AudioEnum.Audio_Popup_Window);
            BigMapInstance mapInstance = ApplicationGlobal.gameController.GetSceneInstance() as BigMapInstance;
            if (mapInstance != null)
            {
                ChatPanel chatPanel = mapInstance.chatPanel;
                if (chatPanel != null)
                {
                    chatPanel.PlayTween(true, ChannelType.ALL);
                    GlobalData.Chatvo.ChatState = true;
                }
            }
        }
        else if (obj.name.Equals(FriendButton.name))         // 好友
        {
            WindowStack.Instance.OpenWindow(WindowResId.FriendPanel);
        }
        else if (obj.name.Equals(RankingButton.name) && IsOpenFunction(EFunctions.Rankinglist))            // 排行榜
        {
            RankPanel rankPanel = WindowStack.Instance.OpenWindow(WindowResId.RankPanel) as RankPanel;
            rankPanel.ShowPage(101);       // 打开到武将排行榜[因为配置表第一位是武将排行榜，而武将排行榜的type是101]
        }
        else if (obj.name.Equals(ShopButton.name))    // 商店
        {
            // Recharge-gated, like the month-card and first-recharge clicks.
            if (!GameCommonValue.OpenRecharge)
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("vip_recharge_function_not_open"));
                return;
            }
            WindowStack.Instance.OpenWindow(WindowResId.ShopPanel);
        }
        else if (obj.name.Equals(ActivityButton.name))    // 打开活动系统
        {
            AudioManager.Play(AudioEnum.Audio_Popup_Window);
            WindowStack.Instance.OpenWindow(WindowResId.ActivityPanel);
        }
        else if (obj.name.Equals(BagButton.name))        // 包裹
        {
            WindowStack.Instance.OpenWindow(WindowResId.BagPanel);
        }
        else if (obj.name.Equals(MysteryButton.name) && IsOpenFunction(EFunctions.Cardfastbuy))      // 神秘商店
        {
            WindowStack.Instance.OpenWindow(WindowResId.CardBagPanel);
        }
        else if (obj.name.Equals(playerVipBtn.name))      // vip
        {
            WindowStack.Instance.OpenWindow(WindowResId.VipPanel);
        }
        else if (obj.name.Equals(GrowMissionButton.name))       // 成就
        {
            // Both this button and CurrentGrowButton open the achievement window.
            WindowStack.Instance.OpenWindow(WindowResId.AchievementPanel);
        }
        else if (obj.name.Equals(GangButton.name) && IsOpenFunction(EFunctions.Camp))
        {
            WindowStack.Instance.OpenWindow(WindowResId.GangPanel);
        }
        else if (obj.name.Equals(DailyMissionButton.name))       // 每日任务
        {
            WindowStack.Instance.OpenWindow(WindowResId.DailyMissionPanel);
        }
        else if (obj.name.Equals(GoldenTouchButton.name))       // 点金手
        {
            WindowStack.Instance.OpenWindow(WindowResId.GoldenTouchPanel);
        }
        else if (obj.name.Equals(EmailButton.name))    // mail
        {
            WindowStack.Instance.OpenWindow(WindowResId.EmailPanel);
        }
        else if (obj.name.Equals(StoneMatrixButton.name) && IsOpenFunction(EFunctions.ArrayMatrix))       // 石阵
        {
            WindowStack.Instance.OpenWindow(WindowResId.StoneMatrixPanel);
        }
        else if (obj.name.Equals(CurrentGrowButton.name))       // 成就
        {
            WindowStack.Instance.OpenWindow(WindowResId.AchievementPanel);
        }
        else if (obj.name.Equals(FuBenCollectButton.name))       // 进入遗迹副本收藏
        {
            WindowStack.Instance.OpenWindow(WindowResId.FuBenCollectPanel);
        }
        else if (obj.name.Equals(FirstRechargeButton.name))       // 进入首充按钮
        {
            // First-recharge opens the activity window rather than a dedicated one.
            if (!GameCommonValue.OpenRecharge)
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("vip_recharge_function_not_open"));
                return;
            }
            AudioManager.Play(AudioEnum.Audio_Popup_Window);
            WindowStack.Instance.OpenWindow(WindowResId.ActivityPanel);
        }
        else if (obj.name.Equals(StrategyButton.name))       // 进入新手攻略页面
        {
            WindowStack.Instance.OpenWindow(WindowResId.NoviceRaidersPanel);
        }
    }

    //点击主界面左下角[因为任务指针指向的是左下角]
    private void GotoMissionSource(GameObject go)
    {
        // Takes the current main mission and broadcasts its location and id so the mission-travel
        // logic moves there.
        AudioManager.Play(AudioEnum.Audio_Button_Click);
        TaskData itemData = GlobalData.MissionDataMng.GetMainMission();

        Messenger.Broadcast(MissionEvent.GoGetMission.ToString(), itemData.where, itemData.id);
    }

    /// <summary>
    /// 在线礼包时间
    /// </summary>
    /// <param name="data"></param>
    private void UpdataOnLineRwardState(long data)
    {
        // -1 hides the button. 0 shows it with the ready text and red dot. A positive value shows
        // the formatted remaining time, stores it in the manager and turns off the red dot and
        // glow. Values below -1 do nothing.
        if (data == -1)
        {
            SetOnLineRewardButton(false);
        }
        else if (data == 0)
        {
            SetOnLineRewardButton(true);
            lblOnLineLastTime.text = LS.Str("zaixianjiangli_01");
            OnLineRewardButton.transform.FindChild("SpriteHint").gameObject.SetActive(true);
        }
        else if (data > 0)
        {
            SetOnLineRewardButton(true);
            lblOnLineLastTime.text = TimeManager.FormatTime(data);
            OnLineRewardManage.GetInstance().SetLastTime(data);
            OnLineRewardButton.transform.FindChild("SpriteHint").gameObject.SetActive(false);
            CloseOnLineRewardEffect();
        }
    }

    /// <summary>
    /// Every show or hide re-lays out the top-left grid.
    /// </summary>
    private void SetOnLineRewardButton(bool isOpen)
    {
        OnLineRewardButton.SetActive(isOpen);
        topLeftBtnUpGrid.repositionNow = true;
    }

    /// <summary>
    /// Countdown tick. Zero or below sends the ActivityModel request instead of updating the label;
    /// a positive time shows the label with the formatted value.
    /// </summary>
    public void SetLastOnLineRwardTime(long _time)
    {
        if (_time <= 0)
        {
            ActivityModel.Instance.CG_DAILY_ONLINE_MARK_REWARD(); // 时间为0  调用一次倒计时时间
        }
        else
        {
            lblOnLineLastTime.gameObject.SetActive(true);
            lblOnLineLastTime.text = TimeManager.FormatTime(_time);
        }
    }
}

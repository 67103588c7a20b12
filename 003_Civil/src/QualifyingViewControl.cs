/*
 * Runs the ranked-match window. Initialize looks up every widget by key, adds four Clock
 * countdowns, builds five rendered models and subscribes nine Messenger events, and Dispose
 * removes those same events, the match timer and the models. State is read from
 * GlobalData.QualifyingMng and redrawn as events arrive: rank icon, stars, win-streak progress,
 * gold progress and four chest kinds. Matching goes OnMatchClick, then CG_APPLY_MATCH_QUALIFYING,
 * then CanMatchBattle on the CAN_MATCH_BATTLE event, which opens the lineup panel with
 * FightCallFun as its start callback, then OnMatchStart, whose one-second loop sends the match
 * request at 4 and gives up at 45. After a battle, UpdateQualifyingData compares rankId with
 * updateId to choose the promotion, demotion or star animation, then copies updateId into rankId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using YouhuaConfig;

/// <summary>
/// Initialize must run before any event handler, because every handler uses the widget fields,
/// clocks and models that Initialize sets. Dispose must mirror each Messenger.AddListener, or the
/// handlers keep firing on a disposed window.
/// </summary>
public class QualifyingViewControl : WindowControl
{
	// 匹配的按钮
	private UIButton matchBtn;
	// 排名按钮
	private UIButton rankButton;
	// 预告按钮
	private UIButton tipButton;
	// 历届按钮
	private UIButton cardsButton;
	// 赛季排名
	private UIButton seasonButton;
	// 匹配时显示的特效
	private GameObject effectMatch;
	// 排名上升时特效
	private GameObject effectStar;
	// 布局
	private GameObject infoContainer;
	// 遮罩背景
	private GameObject matchBg;
	// 蒙罩
	private GameObject maskGo;
	// 匹配倒计时
	private GameObject timeGo;
	// 贴图对象
	private GameObject textrueObj;
	// 战功上升特效
	private GameObject flyWoodStar;
	// 金矿上升特效
	private GameObject flyGoldStar;
	// 胜利奖励上升特效
	private GameObject flyWinStar;
	// 赛季特效
	GameObject seasonEffectObj;
	// 连胜图标对象
	private GameObject winIconObj;
	// 战功宝箱按钮
	private GameObject btnWood;
	// 金宝箱按钮
	private GameObject btnGlod;
	// 计时宝箱按钮
	private GameObject btnTimer;
	// 连胜宝箱按钮
	private GameObject btnWin;
	// 战功宝箱计时对象
	private GameObject woodTimerObj;
	// 连胜宝箱计时对象
	private GameObject winTimerObj;
	// 宝箱集合
	private GameObject objSet;
	// 连胜宝箱光效
	private GameObject boxThreeGlow;
	/// <summary>
	/// GetWinTreasureEffect turns these two glows on or off, together with boxThreeGlow, according
	/// to the next win-streak target.
	/// </summary>
	private GameObject boxSixGlow;
	/// <summary>
	/// Shown when the next streak target is 9 or more.
	/// </summary>
	private GameObject boxNightGlow;
	// 匹配按钮
	private UISprite spriteMatchBtn;
	// 当前段位背景
	private UISprite distanceBg;
	// 战功宝箱的提示
	private UISprite woodHint;
	// 金矿宝箱的提示
	private UISprite goldHint;
	// 连胜宝箱的提示
	private UISprite conWinHint;
	// 匹配显示贴图
	private UISprite matchTex;
	// 计时宝箱的提示
	private UISprite timerHint;
	// 进度条
	private UISlider slider;
	/// <summary>
	/// Tinted white while isGoldPeriodTime is true and black otherwise; SetGlodData sets the tint.
	/// </summary>
	private UISprite foreground;

	// 匹配倒计时
	private UILabel labelTime;
	// 隐藏或者显示匹配时的文字
	private UILabel timeTitle;
	// 段位上的积分
	private UILabel rankTex;
	// 胜利次数
	private UILabel winNumTex;
	//战功宝箱提示文字
	private UILabel winPressTex;
	// 胜利文字
	private UILabel winGetCount;
	//  战功宝箱的数量
	private UILabel woodCount;
	// 金宝箱数量
	private UILabel goldCount;
	// 连胜次数
	private UILabel conWinCount;
	// 距离数量
	private UILabel distanceInfo;
	// 连胜倒计时
	private UILabel winTimer;
	// 计时宝箱倒计时
	private UILabel timerTex;
	// 两个Lable,赢得宝箱，领取宝箱
	private UILabel labelTitle;
	/// <summary>
	/// Text is set once in Initialize.
	/// </summary>
	private UILabel labelRanks;
	/// <summary>
	/// Shared by three writers: Initialize sets its opening text, ShowWoodTimer overwrites it with
	/// the refresh countdown, and OnFinshWood replaces that when the refresh ends. WoodCdTimer
	/// hides it while the cooldown label is showing.
	/// </summary>
	private UILabel woodTimerHint;
	/// <summary>
	/// Cooldown countdown label for the battle-merit chest. It is shown only while WoodCdTimer
	/// ticks and is hidden again by OnFinshWood Cd.
	/// </summary>
	private UILabel texLabel;
	//温馨提示内容
	private UILabel lblWordMatching;
	/// <summary>
	/// Count of timer chests waiting to be opened.
	/// </summary>
	private UILabel lblTimerNum;
	/// <summary>
	/// Text form of the gold progress, written as current/max.
	/// </summary>
	private UILabel lblPress;
	/// <summary>
	/// Shown while gold progress is still counting, and swapped with lblTreasureTips once the gain
	/// cap is reached.
	/// </summary>
	private UILabel lblTips;
	/// <summary>
	/// Shown instead of lblTips and the slider when goldGainNum has reached goldMaxGainNum.
	/// </summary>
	private UILabel lblTreasureTips;
	// 当前段位区间的icon
	private UITexture distanceIcon;
	// 区间背景
	private UITexture texureBg;
	// 天平模型
	private UITexture distanceObjParent;
	// 计时宝箱模型
	private UITexture timerParentTexture;
	//金宝箱模型
	private UITexture goldParentTexture;
	//战功宝箱模型
	private UITexture woodParentTexture;
	//连胜宝箱模型
	private UITexture conWinParentTexture;
	// 宝箱开启冷却时间
	private Clock timerClock;
	// 战功宝箱刷新
	private Clock woodClock;
	// 战功宝箱cd时间
	private Clock woodCdClock;
	// 连胜宝箱刷新
	private Clock winClock;
	// 持有数据
	private Civil.Data.Conq.QualifyingData QualifyingData;
	// 匹配用的定时器
	private TimerTask timerTask;
	// 木宝箱
	private TreasureWindowModel woodTreasureModel;
	// 计时宝箱
	private TreasureWindowModel timerTreasureModel;
	// 金矿宝箱
	private TreasureWindowModel glodTreasureModel;
	//天平模型
	private DistanceInToModel disctanceInToModel;
	//连胜模型
	private TreasureConWinModel conWinTreasureModel;
	//排位赛界面
	public QualifyingPanel qualifyingPanel;
	//时间
	private int time = 1;
	//文字的淡入淡出效果
	private TweenAlpha twAlpha;
	//读温馨提示
	private Dictionary<int, object> talkData;
	/// <summary>
	/// Holds the index of the current tip text.
	/// </summary>
	private int curIdex = 0;
	/// <summary>
	/// Seconds left on the timer chest countdown. It is the value of cbResetTime divided by 1000,
	/// truncated.
	/// </summary>
	private long countDowmTime = 0;
	// 八音盒播放的内容
	private int index = 0;
	// 是否开始排位赛
	private bool isStaringMatch = false;
	// 当前星星集合
	private List<UISprite> spriteStars = new List<UISprite>();

	/// <summary>
	/// Lookups run before anything that reads them: twAlpha needs lblWordMatching, and the clocks
	/// need woodTimerObj and winTimerObj.
	/// </summary>
	public override void Initialize()
	{
		// This field is read for rankId, updateId and GetVoById. Other methods read
		// GlobalData.QualifyingMng directly.
		QualifyingData = GlobalData.QualifyingMng;
		// 各个按钮
		matchBtn = Find("btnMatch") as UIButton;
		rankButton = Find("btnRank") as UIButton;
		tipButton = Find("btnTimeTip") as UIButton;
		cardsButton = Find("btnCards") as UIButton;
		seasonButton = Find("btnSeason") as UIButton;
		// 各个容器
		infoContainer = Find("containerObj") as GameObject;
		matchBg = Find("matchBgObj") as GameObject;
		maskGo = Find("spriteMaskobj") as GameObject;
		timeGo = Find("timePanelObj") as GameObject;
		textrueObj = Find("matchFrameObj") as GameObject;
		winIconObj = Find("winIconObj") as GameObject;
		// 各个宝箱对象和特效
		btnWood = Find("woodTreasureObj") as GameObject;
		btnWin = Find("conWinTreasureObj") as GameObject;
		btnGlod = Find("globTreasureObj") as GameObject;
		btnTimer = Find("timerTresureObj") as GameObject;
		woodTimerObj = Find("lblBgObj") as GameObject;
		winTimerObj = Find("conWinTimerObj") as GameObject;
		objSet = Find("treasureObj") as GameObject;
		boxThreeGlow = Find("boxglow3") as GameObject;
		boxSixGlow = Find("boxglow6") as GameObject;
		boxNightGlow = Find("boxglow9") as GameObject;
		// 各个按钮提示
		spriteMatchBtn = Find("spriteMatch") as UISprite;
		distanceBg = Find("spriteDisanceBg") as UISprite;
		woodHint = Find("spriteWoodHint") as UISprite;
		goldHint = Find("spriteGoldHint") as UISprite;
		conWinHint = Find("spriteWinHint") as UISprite;
		matchTex = Find("spriteTex") as UISprite;
		timerHint = Find("SpriteTimerHint") as UISprite;
		slider = Find("progressSlider") as UISlider;
		foreground = Find("Foreground") as UISprite;
		// 所有文本标签
		labelTime = Find("lblTime") as UILabel;
		timeTitle = Find("lblHint") as UILabel;
		rankTex = Find("lblIntergal") as UILabel;
		winNumTex = Find("lblWinNum") as UILabel;
		winPressTex = Find("lblPressTex") as UILabel;
		winGetCount = Find("lblConWinCount") as UILabel;
		woodCount = Find("lblWoodTreasureNum") as UILabel;
		goldCount = Find("lblGoldtreasureNum") as UILabel;
		conWinCount = Find("lblWintreasureNum") as UILabel;
		distanceInfo = Find("lblDisance") as UILabel;
		winTimer = Find("lblwinTimerTex") as UILabel;
		timerTex = Find("lblTimerTex") as UILabel;
		labelTitle = Find("lblTitle") as UILabel;
		labelRanks = Find("lblRank") as UILabel;
		woodTimerHint = Find("lblTex") as UILabel;
		texLabel = Find("texLabel") as UILabel;
		lblWordMatching = Find("lblWordMatch") as UILabel;
		lblTimerNum = Find("TimerNum") as UILabel;
		lblPress = Find("lblPress") as UILabel;
		lblTips = Find("lblTips") as UILabel;
		lblTreasureTips = Find("lblTreasureTips") as UILabel;
		// The tween on the tip label drives the loop in SetWordMatchingTween, where each finished
		// fade picks the next tip.
		twAlpha = lblWordMatching.GetComponent<TweenAlpha>();
		// 所有贴图
		distanceIcon = Find("distanceIcon") as UITexture;
		texureBg = Find("textureBg") as UITexture;
		distanceObjParent = Find("distanceParent") as UITexture;
		timerParentTexture = Find("parentTexture") as UITexture;
		goldParentTexture = Find("objGoldParent") as UITexture;
		woodParentTexture = Find("woodTextureobj") as UITexture;
		conWinParentTexture = Find("winTextureObj") as UITexture;

		// The match counter starts at 1. OnCancelSuccess puts it back to 1 so the next match
		// counts from the same point.
		labelTime.text = time + "";
		woodTimerHint.text = LS.Str("paiweisai_kaiqi");
		labelRanks.text = LS.Str("conquest_btn_rank");
		labelTitle.text = LS.Str("file_cs_mainpaiweisai");
		timeTitle.text = LS.Str("conquest_times_title");
		lblTips.text = LS.Str("qualifying_golden_treasure");
		lblTreasureTips.text = LS.Str("qualifying_golden_tips");
		(Find("lblwinTex") as UILabel).text = LS.Str("ex_paiweisai_liansheng");
		(Find("lblTreasureTex") as UILabel).text = LS.Str("ex_paiweisai_huangjinbaoxiang");
		(Find("btnCardsLabel") as UILabel).text = LS.Str("paiweisai_tujian");
		// 取得各计时器对象
		woodCdClock = woodTimerObj.AddComponent<Clock>();
		// The timer chest clock sits on the window root, so its countdown keeps running while
		// winTimerObj or woodTimerObj is hidden.
		timerClock = gameObject.AddComponent<Clock>();
		winClock = winTimerObj.AddComponent<Clock>();
		woodClock = woodTimerObj.AddComponent<Clock>();
		// 取得5个星星
		UISprite sprite;
		// Sprite1 through Sprite5 are added in order, so spriteStars[0] is the first star.
		// UpdateStar and PlayStarEffect both rely on that index order.
		for (int i = 1; i <= 5; i++)
		{
			// FindChild returns null when a path is missing, and GetComponent on null then throws,
			// so all five star paths must exist in the prefab.
			sprite = transform.FindChild("Center/Container/StarContainer/Sprite" + i).GetComponent<UISprite>();
			spriteStars.Add(sprite);
		}
		// The as cast leaves talkData null if the table is not a Dictionary<int, object>.
		// SetWordMatchingLabel tries the load again in that case.
		talkData = DATA.GetItemsByFilename("qualifying_talk") as Dictionary<int, object>;
		// StartCoroutine runs LoadModelObj at once up to its only yield, which is its last
		// statement. All five models are therefore created before Initialize subscribes to events
		// that use them.
		StartCoroutine(LoadModelObj());
		// 初始化
		timeGo.SetActive(false);
		// 宝箱提示
		woodHint.gameObject.SetActive(false);
		goldHint.gameObject.SetActive(false);
		conWinHint.gameObject.SetActive(false);
		// 初始化连胜倒计时
		winTimer.gameObject.SetActive(false);
		texLabel.gameObject.SetActive(false);
		// 计时宝箱是否开启
		timerHint.gameObject.SetActive(false);
		// 设置按钮响应
		UIEventListener.Get(matchBtn.gameObject).onClick = OnMatchClick;
		UIEventListener.Get(rankButton.gameObject).onClick = OnRankClick;
		UIEventListener.Get(tipButton.gameObject).onClick = OnTipClick;
		UIEventListener.Get(cardsButton.gameObject).onClick = OnCardsClick;
		// All four chest objects share OnClickTreasure, which tells them apart by GameObject name.
		UIEventListener.Get(btnWood.gameObject).onClick = OnClickTreasure;
		UIEventListener.Get(btnGlod.gameObject).onClick = OnClickTreasure;
		UIEventListener.Get(btnTimer.gameObject).onClick = OnClickTreasure;
		UIEventListener.Get(btnWin.gameObject).onClick = OnClickTreasure;
		UIEventListener.Get(seasonButton.gameObject).onClick = OnOpenSeasonPanel;
		// 注册事件
		Messenger.AddListener(QualifyingEvent.OPEN_QUALIFYING_TREASURE.ToString(), UpateTreasureData);
		Messenger.AddListener(QualifyingEvent.CANCEL_SUCCEES.ToString(), OnCancelSuccess);
		Messenger.AddListener(QualifyingEvent.QUALIFY_INFO.ToString(), SetQualifyInfoData);
		Messenger.AddListener(QualifyingEvent.NOTICE_UPDATEQUALIFYMG.ToString(), UpdateQualifyingData);
		Messenger.AddListener(QualifyingEvent.CHECK_TIMER_TYPE.ToString(), InitCountDownState);
		Messenger.AddListener(QualifyingEvent.NOTICE_PUSH_TIME.ToString(), UpdatePushTime);
		Messenger.AddListener(QualifyingEvent.NOTICE_WIN_PUSH_TIME.ToString(), UpdatePushWinTime);
		Messenger.AddListener(QualifyingEvent.OPEN_AWARD_WINDOW.ToString(), OpenSeasonAwardPanel);
		Messenger.AddListener(QualifyingEvent.CAN_MATCH_BATTLE.ToString(), CanMatchBattle);
	}

	/// <summary>
	/// Removes the listeners first, so no push can reach a window that has lost its models. It then
	/// stops the match loop and releases all five rendered models.
	/// </summary>
	public override void Dispose()
	{
		Messenger.RemoveListener(QualifyingEvent.OPEN_QUALIFYING_TREASURE.ToString(), UpateTreasureData);
		Messenger.RemoveListener(QualifyingEvent.CANCEL_SUCCEES.ToString(), OnCancelSuccess);
		Messenger.RemoveListener(QualifyingEvent.QUALIFY_INFO.ToString(), SetQualifyInfoData);
		Messenger.RemoveListener(QualifyingEvent.NOTICE_UPDATEQUALIFYMG.ToString(), UpdateQualifyingData);
		Messenger.RemoveListener(QualifyingEvent.CHECK_TIMER_TYPE.ToString(), InitCountDownState);
		Messenger.RemoveListener(QualifyingEvent.NOTICE_PUSH_TIME.ToString(), UpdatePushTime);
		Messenger.RemoveListener(QualifyingEvent.NOTICE_WIN_PUSH_TIME.ToString(), UpdatePushWinTime);
		Messenger.RemoveListener(QualifyingEvent.OPEN_AWARD_WINDOW.ToString(), OpenSeasonAwardPanel);
		Messenger.RemoveListener(QualifyingEvent.CAN_MATCH_BATTLE.ToString(), CanMatchBattle);
		// Stops SetMatchTime in case the window closes in the middle of a match.
		TimerTaskManager.Instance.UnRegister(timerTask);
		WindowModelManager.GetInstance().RemoveModel(disctanceInToModel);
		WindowModelManager.GetInstance().RemoveModel(timerTreasureModel);
		WindowModelManager.GetInstance().RemoveModel(glodTreasureModel);
		WindowModelManager.GetInstance().RemoveModel(woodTreasureModel);
		WindowModelManager.GetInstance().RemoveModel(conWinTreasureModel);
	}

	/// <summary>
	/// 计时宝箱的计算
	/// </summary>
	private void ShowTimer(long val)
	{
		// val is the remaining seconds from the Clock. It is cast to int and formatted by
		// GetStringHourTime.
		timerTex.gameObject.SetActive(true);
		timerTex.text = GameUtils.GetStringHourTime((int)val, 2);
	}

	/// <summary>
	/// 加载宝箱模型
	/// </summary>
	IEnumerator LoadModelObj()
	{
		// 天平
		disctanceInToModel = WindowModelManager.GetInstance().AddModel<DistanceInToModel>(
            distanceObjParent, 1024, 512, 1);
		// Each model follows the same order: AddModel binds it to a UITexture at the given size,
		// then the model path is set, the holder is scaled and centred, and StartRenderer begins
		// drawing into the texture.
		disctanceInToModel.SetReplaceModelPath("Effects/YT_pre/FX_duanwei");
		disctanceInToModel.modeHolder.transform.localScale = new Vector3(0.0027777778f, 0.0027777778f, 0.0027777778f);
        disctanceInToModel.modeHolder.transform.localPosition = Vector3.zero;
		WindowModelManager.GetInstance().StartRenderer(disctanceInToModel);
		// 初始化各个宝箱
		timerTreasureModel = WindowModelManager.GetInstance().
			AddModel<TreasureWindowModel>(timerParentTexture, 256, 256, 2);
		// The three chest models each render at 256 by 256 with a uniform scale of 0.008.
		timerTreasureModel.SetReplaceModelPath("Models/General/900110");
		timerTreasureModel.modeHolder.transform.localScale = new Vector3(0.008f, 0.008f, 0.008f);
        timerTreasureModel.modeHolder.transform.localPosition = Vector3.zero;
		WindowModelManager.GetInstance().StartRenderer(timerTreasureModel);

		glodTreasureModel = WindowModelManager.GetInstance().
			AddModel<TreasureWindowModel>(goldParentTexture, 256, 256, 2);
		glodTreasureModel.SetReplaceModelPath("Models/General/900111");
		glodTreasureModel.modeHolder.transform.localScale = new Vector3(0.008f, 0.008f, 0.008f);
        glodTreasureModel.modeHolder.transform.localPosition = Vector3.zero;
		WindowModelManager.GetInstance().StartRenderer(glodTreasureModel);

		woodTreasureModel = WindowModelManager.GetInstance().
			AddModel<TreasureWindowModel>(woodParentTexture, 256, 256, 2);
		woodTreasureModel.SetReplaceModelPath("Models/General/900109");
		woodTreasureModel.modeHolder.transform.localScale = new Vector3(0.008f, 0.008f, 0.008f);
        woodTreasureModel.modeHolder.transform.localPosition = Vector3.zero;
		WindowModelManager.GetInstance().StartRenderer(woodTreasureModel);

		conWinTreasureModel = WindowModelManager.GetInstance().
			AddModel<TreasureConWinModel>(conWinParentTexture, 256, 256, 2);
		conWinTreasureModel.SetReplaceModelPath("Effects/YT_pre/Effect_box_paiwei");
		conWinTreasureModel.modeHolder.transform.localScale = new Vector3(0.008f, 0.008f, 0.008f);
        conWinTreasureModel.modeHolder.transform.localPosition = Vector3.zero;
		WindowModelManager.GetInstance().StartRenderer(conWinTreasureModel);
		// This yield comes after all the setup, so the coroutine only finishes one frame later and
		// nothing is left to run.
		yield return null;
	}

	/// <summary>
	/// 赛季排名按钮
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnOpenSeasonPanel(GameObject go)
	{
		// The season ranking window opens with qualifyingPanel as its parent.
		WindowStack.Instance.OpenWindow(WindowResId.QualifyingSeasonPanel, qualifyingPanel);
	}

	/// <summary>
	/// 排位段位征程按钮
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnCardsClick( GameObject go )
	{
		// The cards panel opens at the highest grade the player has reached.
		QualifyingCardsPanel cardsPanel = WindowStack.Instance.OpenWindow(WindowResId.QualifyingCardsPanel, qualifyingPanel) as QualifyingCardsPanel;
		cardsPanel.ShowPanel(GlobalData.QualifyingMng.MyMaxGrade);
	}

	/// <summary>
	/// 排位奖励预告按钮
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnTipClick(GameObject go)
	{
		AudioManager.Play(AudioEnum.Audio_Tips_Window);
		WindowStack.Instance.OpenWindow(WindowResId.QualifyingTipPanel, qualifyingPanel);
	}

	/// <summary>
	/// 排名按钮
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnRankClick(GameObject go) {
		// The rank window is gated by the function-open table. A closed function shows its
		// not-open tooltip and opens nothing.
		bool isOpen = GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.FUNC_MATCH_RANK);
		if (!isOpen)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(GlobalData.FunctionOpenVO.NotOpenTips(Civil.Data.EFunctions.FUNC_MATCH_RANK));
			return;
		}
		var rankPanel = WindowStack.Instance.OpenWindow(WindowResId.RankPanel, qualifyingPanel) as RankPanel;
		// The rank panel opens on page 101.
		rankPanel.ShowPage(101);
	}

	/// <summary>
	/// 赛季排位奖励包
	/// </summary>
	private void OpenSeasonAwardPanel()
	{
		WindowStack.Instance.OpenWindow(WindowResId.QualifyingSeasonAwardTipsPanel, qualifyingPanel);
	}

	/// <summary>
	/// 匹配按钮
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnMatchClick(GameObject go)
	{
		// Matching is refused with a tooltip while isStart is false.
		if (!QualifyingData.isStart)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_ConquestViewControl_0"));
			return;
		}
		// Debounces the button with a 0.5-second window; a false result drops the click.
		bool check = SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(0.5f);
		if (!check)
		{
			return;
		}
		// 这里因为匹配流程中有部分需要卡牌数据，所以这里不打开了，在进入战斗时回调来打开，
		// 这样库存变化了就能刷新啦
		QualifyingModel.Instance.CG_APPLY_MATCH_QUALIFYING();
	}

	/// <summary>
	/// 响应排位赛的阵容框通知事件，可以发起匹配请求了
	/// </summary>
	private void CanMatchBattle()
	{
        // Ephemeral data is cleared on both branches, before the lineup opens or the match is
        // cancelled.
        GlobalData.QualifyingMng.ClearEphemeralData();
        // The same event means two things: with no match running it opens the lineup panel, and
        // during a match it cancels.
        if( !isStaringMatch )
        {
            // Stores FightCallFun as the start callback, so starting from the lineup panel leads
            // to OnMatchStart through FightCallFun.
            GlobalData.StartFightFun = FightCallFun;
            // The battle type and LastSceneWindow are set before the lineup panel opens.
            GameCommonValue.Battle = BattleType.QUALIFY;
            ApplicationGlobal.gameController.LastSceneWindow = WindowResId.QualifyingPanel;
            WindowStack.Instance.OpenWindow(WindowResId.BattleLineupPanel, qualifyingPanel, true);
            // isMatch is set only on the branch that opens the lineup panel.
            GlobalData.QualifyingMng.isMatch = true;
        }
        else
        {
             OnCancelSuccess();
        }
	}

	// 开始匹配
	private void OnMatchStart()
	{
		// isStaringMatch makes the next CanMatchBattle call cancel instead of opening the lineup
		// again.
		isStaringMatch = true;
		matchBg.SetActive(true);
		textrueObj.SetActive(true);
		infoContainer.SetActive(false);
		matchTex.spriteName = "bth-quxiaopipei-b";
		// The matching effect is loaded one frame later by LoadMatch, which creates it only once.
		StartCoroutine(LoadMatch());
		// SetBtnState(false) shows the mask and hides the rank and chest widgets for the whole
		// match.
		SetBtnState(false);
		// 隐藏按钮
		timeGo.SetActive(true); //  时间倒计时
		//根据id去检索
		index = UnityEngine.Random.Range(10109, 10111);
		AudioPlayer.instance.PlayBackgroundMusic(index.ToString());
		
		// Any earlier loop is unregistered first, so only one SetMatchTime loop runs at a time.
		TimerTaskManager.Instance.UnRegister(timerTask);
		// Calls SetMatchTime once per second until OnCancelSuccess or Dispose unregisters it.
		timerTask = TimerTaskManager.Instance.RegisterLoop(SetMatchTime, 1f);
        SDKLogData.ActStart((int)BIFunStatDefine.QUALIFY_MATCH_START,SDKActLogType.GetNameByType((int)BIFunStatDefine.QUALIFY_MATCH_START));
    }

	// 取消匹配成功
	private void OnCancelSuccess()
	{
		// 重置阵容退出到竞技场的状态，让竞技场播放场景音乐
		ApplicationGlobal.gameController.LastSceneWindow = null;
		// Clearing LastSceneWindow and then calling GetBigMapAudio puts back the scene music that
		// OnMatchStart replaced.
		Util.Instance.GetBigMapAudio();

		// effectMatch stays null if cancel comes before LoadMatch's first frame has passed.
		if (effectMatch != null)
		{
			effectMatch.SetActive(false);
		}
		isStaringMatch = false;
		matchBg.SetActive(false);
		textrueObj.SetActive(false);
		infoContainer.SetActive(true);
		// 隐藏按钮
		timeGo.SetActive(false);// 时间倒计时
		// SetBtnState(true) undoes the mask and shows the hidden widgets again. It also re-plays
		// the chest model states through InitTreasureState.
		SetBtnState(true);
		lblWordMatching.gameObject.SetActive(false);
		// The collider and colours undo the lock that SetMatchTime puts on the button after the
		// third second.
		matchBtn.GetComponent<Collider>().enabled = true;
		spriteMatchBtn.color = Color.white;
		matchTex.spriteName = "bth-kaishipipei-b";
		matchTex.color = Color.white;
		// Stopping the loop here also stops the timeout check at 45.
		TimerTaskManager.Instance.UnRegister(timerTask);
		// 时间隐藏属性
		time = 1;
		// The label shows the reset value 1, the same value Initialize sets.
		labelTime.text = time + "";
        SDKLogData.ActCancel((int)BIFunStatDefine.QUALIFY_MATCH_START,SDKActLogType.GetNameByType((int)BIFunStatDefine.QUALIFY_MATCH_START));
    }

	/// <summary>
	/// 设置匹配时间(前端处理匹配时间，大于后端时间的情况)
	/// </summary>
	private void SetMatchTime()
	{
		// Trace from time 1: the first tick gives 2 and starts the tips, the third tick gives 4,
		// sends the match request and locks the button, and tick 44 gives 45 and times out.
		time++;
		labelTime.text = time + "";

		// 文本开始
		if (time == 2)
		{
			// This branch runs once per match, because time passes 2 only once before a reset.
			SetWordMatchingTween();
		}
		// 请求匹配
		if (time == 4)
		{
			// The match request is sent once, after about three seconds of visible countdown.
			QualifyingModel.Instance.CG_QUALIFYING_MATCH();
		}

		// 禁止取消
		if (time > 3)
		{
			// Runs on every tick from 4 onward, keeping the cancel button disabled and dimmed
			// until OnCancelSuccess restores it.
			matchBtn.GetComponent<Collider>().enabled = false;
			spriteMatchBtn.color = Color.black;
			matchTex.spriteName = "bth-quxiaopipei-b";
			matchTex.color = Color.black;
		}

		// 匹配超时
		if (time == 45)
		{
			// At 45 a failure alert is shown and OnCancelSuccess resets the whole match UI.
			ApplicationGlobal.alert.Alert.ShowSingleButtonWin(LS.Str("queren_29") , LS.Str("paiweisai_pipeishibai") ) ;
			OnCancelSuccess();
		}
	}

	/// <summary>
	/// 加载效果
	/// </summary>
	/// <returns></returns>
	IEnumerator LoadMatch()
	{
		// Waits one frame before touching the effect.
		yield return 0;
		if (effectMatch == null)
        {
            // Instantiated under textrueObj only the first time; later matches reuse the same
            // object.
            effectMatch = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_pwpipei01", textrueObj);
            effectMatch.transform.localScale = Vector3.one;
            effectMatch.transform.localPosition = new Vector3(2.9f, -39.7f, 0f);
			// A new effect starts inactive and is turned on just below, the same as a reused one.
			effectMatch.SetActive(false);
        }
		// Turned on every time the coroutine runs, and hidden again by OnCancelSuccess.
		effectMatch.SetActive(true);
	}

	/// <summary>
	/// 设置匹配时的文字提示
	/// </summary>
	private void SetWordMatchingTween()
	{
		// The label is shown and given its first tip. Each time the fade finishes, the callback
		// sets a new tip and restarts the fade, so tips keep cycling.
		lblWordMatching.gameObject.SetActive(true);
		SetWordMatchingLabel();
		twAlpha.SetOnFinished(() => {
			SetWordMatchingLabel();
		});
	}

	/// <summary>
	/// 设置匹配时的文字
	/// </summary>
	private void SetWordMatchingLabel()
	{
		// Resetting before PlayForward replays the fade from its start, even when it is called
		// from the tween's own finish callback.
		twAlpha.ResetToBeginning();
		twAlpha.PlayForward();
		if (talkData == null)
		{
			// Tries the load again if it did not succeed in Initialize.
			talkData = DATA.GetItemsByFilename("qualifying_talk") as Dictionary<int, object>;
		}

		if (talkData == null)
		{
			return;
		}
		// The int Range excludes its maximum, so the key is from 1 to Count minus 1. For example,
		// Count 5 gives a key from 1 to 4.
		int random = UnityEngine.Random.Range(1, talkData.Count);
		// Each entry is cast to Qualifying_talkData to read its description.
		string content = ((Qualifying_talkData)talkData[random]).description;
		lblWordMatching.text = content;
	}

	/// <summary>
	/// 设置按钮状态
	/// </summary>
	/// <param name="enable"></param>
	private void SetBtnState(bool enable = true) {
		// enable false is used during matching: the mask shows, the rank button component is
		// disabled and the chest set and model textures are hidden. true reverses each of these.
		maskGo.SetActive(!enable);
		rankButton.enabled = enable;
		objSet.SetActive(enable);
		conWinParentTexture.gameObject.SetActive(enable);
		goldParentTexture.gameObject.SetActive(enable);
		timerParentTexture.gameObject.SetActive(enable);
		distanceObjParent.gameObject.SetActive(enable);
		// Re-plays the animation state of every chest model each time the buttons are toggled.
		InitTreasureState();
	}

	/// <summary>
	/// 点击宝箱
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnClickTreasure(GameObject go) {
		// Dispatches on the clicked GameObject's hierarchy name, not on the Find key used in
		// Initialize, so these strings must match the prefab names.
		string goName = go.name;
		int treasureNum = 0;
		// -1 marks a name that matches no case, and such a click does nothing.
		TreasureChestType treasureType = (TreasureChestType)(-1);
		switch (goName) {
		case "WoodTreasure":
			treasureNum = GlobalData.QualifyingMng.woodTreasureList.curList.Count;
			treasureType = TreasureChestType.Wood;
			break;
		case "GlobTreasure":
			treasureNum = GlobalData.QualifyingMng.goldTreasureList.curList.Count;
			treasureType = TreasureChestType.Gold;
			break;
		case "TimerTresure":
			// The timer chest list is counted directly, while the other three use curList.
			treasureNum = GlobalData.QualifyingMng.timerTreasureList.Count;
			treasureType = TreasureChestType.Timer;
			break;
		case "ConWinTreasure":
			treasureNum = GlobalData.QualifyingMng.conWinTreasureList.curList.Count;
			treasureType = TreasureChestType.Win;
			break;
		}
		if (treasureType == (TreasureChestType)(-1)) {
			return;
		}
		
		// With at least one chest queued, the first id is requested. Otherwise a preview of the
		// next chest's rewards is shown.
		if (treasureNum > 0) {
            //列表不为空
            RequestTreasureData((int)treasureType);
        }
        else
        {
			ShowTreasureTips(treasureType);
		}
	}

	/// <summary>
	/// 领取宝箱提示
	/// </summary>
	/// <param name="treasureType"></param>
	private void ShowTreasureTips( TreasureChestType treasureType)
	{
		// Looks the chest up by updateId, the latest rank, rather than rankId.
		Civil.Data.Conq.QualifyingVo nextQualifing = QualifyingData.GetVoById(QualifyingData.updateId);
		if (nextQualifing == null)
		{
			return;
		}
		// Only the streak chest depends on a count: it uses nextCwNum as the target, and the
		// others pass 0.
		int targetNum = treasureType == TreasureChestType.Win ?
			GlobalData.QualifyingMng.nextCwNum : 0;
		// The lookup chain runs from type and rank distance to a qualifying item id, then to a
		// treasure item whose output id fills the preview. A null at any step ends the method
		// quietly.
		int treasureId = GlobalData.QualifyingManager.GetTreasureByIdDistance((int)treasureType,
			nextQualifing.Distance, targetNum);
		QualifyingItemVo treasureVo = GlobalData.QualifyingManager.GetQualifyingById(treasureId);
		if (treasureVo == null)
		{
			return;
		}
		TreasureItemVo itemVo = GlobalData.TreasureDataManager.GetTreasureById(treasureVo.treasureId);
		if (itemVo == null)
		{
			return;
		}
		ActivityRewardPanel tipPanel =  WindowStack.Instance.OpenWindow(WindowResId.ActivityRewardPanel, qualifyingPanel) as ActivityRewardPanel;
		// The reward panel is given the treasure's output id and name.
		tipPanel.SetOutputId(itemVo.treasureOutPutId, itemVo.treasureName, true);
	}

	/// <summary>
	/// 领取宝箱
	/// </summary>
	public void RequestTreasureData(int type)
	{
		// Sends the id at index 0 of the chosen list, so the caller must make sure that list is
		// not empty. OnClickTreasure checks the count, and the chest panel calls back here through
		// goOnOpenTreasurChest.
		int id = 0;
		switch ((TreasureChestType)type)
		{
		case TreasureChestType.Wood:
			id = GlobalData.QualifyingMng.woodTreasureList.curList[0];
			break;
		case TreasureChestType.Gold:
			id = GlobalData.QualifyingMng.goldTreasureList.curList[0];
			break;
		case TreasureChestType.Timer:
			id = GlobalData.QualifyingMng.timerTreasureList[0];
			break;
		case TreasureChestType.Win:
			id = GlobalData.QualifyingMng.conWinTreasureList.curList[0];
			break;
		}
		QualifyingModel.Instance.CG_QUALIFYING_RECEIVE_TREASURE(id);
	}

	/// <summary>
	/// 设置段位数据
	/// 首次进入更新数据
	/// </summary>
	private void SetQualifyInfoData()
	{
		// isMusic is a one-shot flag cleared after the sound plays, shared with
		// UpdateQualifyingData so the sound plays once.
		if (GlobalData.QualifyingMng.isMusic)
		{
			AudioManager.Play(AudioEnum.Audio_Info_View);
			GlobalData.QualifyingMng.isMusic = false;
		}
		// UpdateState clears effects and on the first entry only starts the clocks. Then the base
		// labels, chest models and gold progress are redrawn.
		UpdateState();
		OnUpdateBasis();
		InitTreasureState();
		SetGlodData();
		// 播放天平动画
		disctanceInToModel.index = 0;
		// Sets the balance model to animation state 0.
		disctanceInToModel.PlayAinmationState(0);
	}

	/// <summary>
	/// 设置金矿数据
	/// </summary>
	private void SetGlodData()
	{
		// For example, goldWinNum 2 and goldMaxWinNum 5 give slider value 0.4 and label "2/5".
		// When goldGainNum has reached goldMaxGainNum, the progress is hidden and the finished tip
		// is shown.
		bool isEnoughTime = GlobalData.QualifyingMng.isGoldPeriodTime;
		foreground.color = isEnoughTime ? Color.white : Color.black;
		int winMaxNum = GlobalData.QualifyingMng.goldMaxGainNum;
		int treasureNum = GlobalData.QualifyingMng.goldGainNum;
		if (treasureNum >= winMaxNum) {
			lblTips.gameObject.SetActive(false);
			slider.gameObject.SetActive(false);
			lblTreasureTips.gameObject.SetActive(true);
		}
		else {
			lblTips.gameObject.SetActive(true);
			slider.gameObject.SetActive(true);
			lblTreasureTips.gameObject.SetActive(false);
			int curWinNum = GlobalData.QualifyingMng.goldWinNum;
			int maxWinNum = GlobalData.QualifyingMng.goldMaxWinNum;
			// Both operands are cast to float, so the division keeps its fraction instead of
			// truncating to 0.
			slider.value = (float)curWinNum / (float)maxWinNum;
			lblPress.text = curWinNum + "/" + maxWinNum;
		}
	}

	/// <summary>
	/// 赛季特效
	/// </summary>
	/// <returns>The season effect.</returns>
	public IEnumerator SetSeasonEffect()
	{
		// Waits one frame, then creates the season effect under the season button only once and
		// shows it.
		yield return null;
		if (seasonEffectObj == null)
		{
			seasonEffectObj = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_SJrukou", seasonButton.gameObject);
			seasonEffectObj.transform.localPosition = new Vector3(0, 6, 0);
		}
		seasonEffectObj.SetActive(true);
	}

	/// <summary>
	/// 显示界面状态
	/// </summary>
	private void UpdateState()
	{
		// 更新完数据后去掉所有特效
		UpdateEffectState();
		// isFrist makes the hints, timer chest state and all clocks start on the first info event
		// only; the flag is then cleared. Later refreshes come through UpdateQualifyingData.
		if (GlobalData.QualifyingMng.isFrist)
		{
			// 显示宝箱信息
			UpdateHint();
			// 显示计时宝箱信息
			InitCountDownState();
			// 设置宝箱冷却时间和刷新时间
			TreasureTimer();
			GlobalData.QualifyingMng.isFrist = false;
		}
	}

	/// <summary>
	/// 更新特效状态
	/// </summary>
	private void UpdateEffectState()
	{
		// The effects are left as they are while the window itself is inactive.
		if (gameObject.activeSelf == false)
		{
			return;
		}
		// 星星上升的特效
		if (effectStar != null)
		{
			effectStar.SetActive(false);
		}
		// 战功飞行特效
		if (flyWoodStar != null)
		{
			flyWoodStar.SetActive(false);
		}
		// 金矿飞行特效
		if (flyGoldStar != null)
		{
			flyGoldStar.SetActive(false);
		}
		if (flyWinStar != null)
		{
			flyWinStar.SetActive(false);
		}
	}

	/// <summary>
	/// 更新数据(从查看界面返回)
	/// </summary>
	public void UpdateHint()
	{
		// Counts come from curList. A label is rewritten only when its count is above 0, and a
		// zero count just hides the hint.
		int treasureWoodSize = GlobalData.QualifyingMng.woodTreasureList.curList.Count;
		int treasureGoldSize = GlobalData.QualifyingMng.goldTreasureList.curList.Count;
		int treasureConWinSize = GlobalData.QualifyingMng.conWinTreasureList.curList.Count;
		woodHint.gameObject.SetActive(treasureWoodSize > 0);
		goldHint.gameObject.SetActive(treasureGoldSize > 0);
		conWinHint.gameObject.SetActive(treasureConWinSize > 0);
		if (treasureWoodSize > 0) {
			woodCount.text = treasureWoodSize.ToString();
		} 
		if (treasureGoldSize > 0) {
			goldCount.text = treasureGoldSize.ToString();
		} 
		if (treasureConWinSize > 0) {
			conWinCount.text = treasureConWinSize.ToString();
		}
	}

	/// <summary>
	/// 初始计时宝箱化倒计时状态
	/// </summary>
	private void InitCountDownState()
	{
		// With timer chests waiting, the count is shown and the model plays state 1. Otherwise the
		// model plays state 0 and a countdown starts from cbResetTime.
		long treasureSize = GlobalData.QualifyingMng.timerTreasureList.Count;
		// 检查计时宝箱是否开启
		if (treasureSize > 0) {
			timerHint.gameObject.SetActive(true);
			lblTimerNum.text = treasureSize.ToString();
			timerTex.gameObject.SetActive(false);
			timerTreasureModel.index = 1;
			timerTreasureModel.PlayAnimationState(1);
		}
		else {
			timerTreasureModel.index = 0;
			timerTreasureModel.PlayAnimationState(0);
			timerHint.gameObject.SetActive(false);
			// cbResetTime is in milliseconds; integer division truncates, so 90500 gives 90
			// seconds. A value of 0 or less starts no countdown.
			countDowmTime = GlobalData.QualifyingMng.cbResetTime / 1000;
			if (countDowmTime > 0)
            {
				timerClock.CountDown(ShowTimer, countDowmTime);
				// OnFinish is set after CountDown starts, so clokFinish runs when the countdown
				// reaches its end.
				timerClock.OnFinish = clokFinish;
			}
		}
	}

	/// <summary>
	/// 战功宝箱冷却时间
	/// </summary>
	/// <param name="val">Value.</param>
	private void WoodCdTimer(long val) {
		// Shows the cooldown label and hides woodTimerHint, because both sit in the same slot.
		texLabel.gameObject.SetActive(true);
		woodTimerHint.gameObject.SetActive(false);
		texLabel.text = GameUtils.GetStringHourTime((int)val, 2);
	}

	/// <summary>
	/// 战功宝箱冷却倒计时
	/// </summary>
	private void TimerCdWood()
	{
		// woodCDTime is in milliseconds and is converted to seconds with truncation. A value of 0
		// or less leaves the clock alone.
		long cdTime = GlobalData.QualifyingMng.woodCDTime / 1000;
		if (cdTime > 0)
		{
			woodCdClock.CountDown(WoodCdTimer, cdTime);
			woodCdClock.OnFinish = OnFinshWoodCd;
		}
	}

	/// <summary>
	/// 战宝冷却结束
	/// </summary>
	private void OnFinshWoodCd()
	{
		// Puts back woodTimerHint, which ShowWoodTimer or OnFinshWood keep updated.
		texLabel.gameObject.SetActive(false);
		woodTimerHint.gameObject.SetActive(true);
	}

	/// <summary>
	/// 战功宝箱刷新
	/// </summary>
	private void TimerWood()
	{
		// woodResetTime in milliseconds drives the refresh countdown on the second clock that
		// shares woodTimerObj.
		long refreshTime = GlobalData.QualifyingMng.woodResetTime / 1000;
		if (refreshTime > 0)
		{
			woodClock.CountDown(ShowWoodTimer, refreshTime);
			woodClock.OnFinish = OnFinshWood;
		}
	}

	/// <summary>
	/// 显示战功宝箱倒计时
	/// </summary>
	/// <param name="val">Value.</param>
	private void ShowWoodTimer(long val)
	{
		// woodTimerHint is re-shown on each tick, so the refresh text overrides a hide left by an
		// earlier cooldown.
		woodTimerHint.gameObject.SetActive(true);
		woodTimerHint.text = GameUtils.GetStringHourTime((int)val, 2);
	}

	/// <summary>
	/// 战宝刷新到时了
	/// </summary>
	private void OnFinshWood()
	{
		// When the refresh ends, the countdown text is replaced with a fixed string.
		woodTimerHint.text = LS.Str("paiweisai_huode");
	}

	/// <summary>
	/// 连胜宝箱刷新
	/// </summary>
	private void TimerWin()
	{
		// Converts cwtbResetTime from milliseconds with truncation, then counts one second longer.
		// For example, 59999 ms gives 59, so the countdown starts at 60.
		long winTime = GlobalData.QualifyingMng.cwtbResetTime / 1000;
		if (winTime > 0)
		{
			winClock.CountDown(ShowWinTimer, winTime + 1);
			winClock.OnFinish = OnFinishWinTimer;
		}
	}

	/// <summary>
	/// 连胜显示器倒计时
	/// </summary>
	/// <param name="val">Value.</param>
	private void ShowWinTimer(long val)
	{
		// While the streak countdown runs, the progress text and the streak target label are
		// hidden.
		winTimer.gameObject.SetActive(true);
		winPressTex.gameObject.SetActive(false);
		winGetCount.gameObject.SetActive(false);
		winTimer.text = GameUtils.GetStringHourTime((int)val, 2);
	}

	/// <summary>
	/// 连胜到时
	/// </summary>
	private void OnFinishWinTimer()
	{
		// When the countdown ends, the target label comes back. The progress text returns only if
		// no streak chest is waiting.
		winTimer.gameObject.SetActive(false);
		winGetCount.gameObject.SetActive(true);
		if (GlobalData.QualifyingMng.conWinTreasureList.curList.Count <= 0) {
			winPressTex.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// 开启所有的刷新倒计时
	/// </summary>
	private void TreasureTimer()
	{
			// 开启连胜刷新倒计时
			TimerWin();
			// 开启战功宝箱刷新倒计时
			TimerWood();
			// 开启战功宝箱cd倒计时
			TimerCdWood();
	}

	/// <summary>
	/// 计时宝箱倒计时结束
	/// </summary>
	private void clokFinish()
	{
		// Sends CG_UPDATE_QUARTZ when the timer chest countdown ends and hides the countdown
		// label.
		QualifyingModel.Instance.CG_UPDATE_QUARTZ();
		timerTex.gameObject.SetActive(false);
	}

	/// <summary>
	/// 设置基础UI数据
	/// </summary>
	private void OnUpdateBasis()
	{
		// The score label, the win and streak texts, the rank icon and the stars all come from
		// rankId, the rank last shown.
		string denan = GlobalData.QualifyingMng.score.ToString();
		rankTex.text = denan;
		InitOtherShow();
		UpdateIcon();
		Civil.Data.Conq.QualifyingVo nextQualifing = QualifyingData.GetVoById(QualifyingData.rankId);
		if (nextQualifing == null)
		{
			return;
		}
		distanceInfo.text = nextQualifing.Info;
		// StarShow is reached only when the rank entry exists.
		StarShow(nextQualifing);
	}

	/// <summary>
	/// 星星处理
	/// </summary>
	/// <param name="conquestVo"></param>
	private void StarShow(Civil.Data.Conq.QualifyingVo conquestVo)
	{
		// At the top distance, the one returned by GetMaxId, every star sprite is blanked.
		// Otherwise the entry's Star count is lit.
		int maxId = GlobalData.QualifyingMng.GetMaxId();
		if (conquestVo.Distance == maxId)
		{
			ResetStar();
			return;
		}
		UpdateStar(conquestVo.Star);
	}

	/// <summary>
	/// 数据更新或初始化时处理其他参数尊需要相关参数
	/// </summary>
	private void InitOtherShow()
	{
		// For example, curConWinNum 2 and nextCwNum 3 give "2/3". The streak target also picks
		// which box glow shows.
		int win = GlobalData.QualifyingMng.wins;
		int conWinNum = GlobalData.QualifyingMng.nextCwNum;
		int winTreasureNum = GlobalData.QualifyingMng.conWinTreasureList.curList.Count;
		long conWinCdTimer = GlobalData.QualifyingMng.cwtbResetTime;
		// The target label is only switched on here, when the streak reset time is 0 or less.
		// Hiding it is left to ShowWinTimer.
		if (conWinCdTimer <= 0)
		{
			winGetCount.gameObject.SetActive((conWinCdTimer <= 0));
		}
		winPressTex.text = GlobalData.QualifyingMng.curConWinNum + "/" + conWinNum;
		winNumTex.text = win.ToString();
		winGetCount.text = string.Format(LS.Str("qualifying_victory_treasure"), conWinNum);

		GetWinTreasureEffect(conWinNum);
	}

	/// <summary>
	/// 获取连胜宝箱特效
	/// </summary>
	/// <param name="num"></param>
	private void GetWinTreasureEffect( int num)
	{
		// The glows follow the next target: 3 or less shows the first, exactly 6 the second, and 9
		// or more the third. A value such as 5 shows none.
		boxThreeGlow.SetActive(num <= 3);
		boxSixGlow.SetActive(num == 6);
		boxNightGlow.SetActive(num >= 9);
	}

	/// <summary>
	/// 初始化宝箱状态
	/// </summary>
	private void InitTreasureState()
	{
		// isNew on each list selects the wood, gold and streak model states: new plays 0, not new
		// plays 1.
		bool isNewWood = GlobalData.QualifyingMng.woodTreasureList.isNew();
		bool isNewGlod = GlobalData.QualifyingMng.goldTreasureList.isNew();
		bool isNewWin = GlobalData.QualifyingMng.conWinTreasureList.isNew();
		long timerTreasureNum = GlobalData.QualifyingMng.timerTreasureList.Count;
		// 首先更新计时宝箱
		if (timerTreasureNum > 0) {
			timerHint.gameObject.SetActive(true);
			lblTimerNum.text = timerTreasureNum.ToString();
			timerTreasureModel.index = 1;
			timerTreasureModel.PlayAnimationState(1);
		}
		else {
			timerTreasureModel.index = 0;
			timerTreasureModel.PlayAnimationState(0);
		}
		// 战功宝箱
		if (isNewWood) {
			woodTreasureModel.index = 0;
			woodTreasureModel.PlayAnimationState(0);
		} 
		else {
			woodTreasureModel.index = 1;
			woodTreasureModel.PlayAnimationState(1);
		}
		// 金宝箱
		if (isNewGlod) {
			glodTreasureModel.index = 0;
			glodTreasureModel.PlayAnimationState(0);
		} 
		else {
			glodTreasureModel.index = 1;
			glodTreasureModel.PlayAnimationState(1);
		}
		// 连胜宝箱
		if (isNewWin) {
			conWinTreasureModel.index = 0;
			conWinTreasureModel.type = 0;
			conWinTreasureModel.PlayAnimationState(0, 0);
		}
		else {
			conWinTreasureModel.index = 1;
			conWinTreasureModel.type = 0;
			conWinTreasureModel.PlayAnimationState(1, 0);
		}
	}

	/// <summary>
	/// 刷新排位赛界面（战斗后）
	/// </summary>
	public void UpdateQualifyingData()
	{
		// Redraws the window after a battle. It finds the displayed rank from rankId and the new
		// rank from updateId, and chooses one of three paths: a distance change, a star change
		// within the same distance, or no rank change.
		if (GlobalData.QualifyingMng.isMusic)
		{
			AudioManager.Play(AudioEnum.Audio_Info_View);
			GlobalData.QualifyingMng.isMusic = false;
		}
		SetGlodData();
		// 战斗完后继续刷新宝箱冷却时间和刷新时间
		TreasureTimer();
		InitTreasureState();
		// 去掉用ugui制作的特效
		UpdateEffectState();
		// 设置段位icon图标
		UpdateIcon();
		// After a battle, the hint counts come from the *ListCount fields and isFighting is
		// cleared. Otherwise they come from the current lists.
		if (GlobalData.QualifyingMng.isFighting)
		{
			GetTreasureHint();
			GlobalData.QualifyingMng.isFighting = false;
		} 
		else
		{
			UpdateHint();
		}
		// 重新确认各个计时宝箱状态，是否刷新
		InitCountDownState();
		//播放天平动画
		disctanceInToModel.index = 0;
		disctanceInToModel.PlayAinmationState(0);
		// If either lookup fails, the method returns before rankId is synced to updateId.
		Civil.Data.Conq.QualifyingVo rankVo = QualifyingData.GetVoById(QualifyingData.rankId);
		if (rankVo == null)
		{
			return;
		}
		StarShow(rankVo);
		Civil.Data.Conq.QualifyingVo qualifyingVo = QualifyingData.GetVoById(QualifyingData.updateId);
		if (qualifyingVo == null)
		{
			return;
		}
		rankTex.text = GlobalData.QualifyingMng.score.ToString();
		InitOtherShow();
		// On a distance change, the old Info stays visible until UpEffect or DownEffect swaps in
		// the new icon and text, after about 4.55 or 4.9 seconds.
		if (rankVo.Distance != qualifyingVo.Distance)
		{
			distanceInfo.text = rankVo.Info;
			UpdateStar(qualifyingVo.Star);
			// A larger Distance counts as a promotion. The chest fly effects wait 3.2 seconds so
			// they follow the promotion animation.
			if (rankVo.Distance < qualifyingVo.Distance) {
				StartCoroutine(UpEffect(qualifyingVo));
				if (GlobalData.QualifyingMng.AddTreasureList.Count > 0) {
					StartCoroutine(ShowTreasureState(3.2f));
				}
			} 
			else {
				StartCoroutine(DownEffect(qualifyingVo));
			}
		}
		else if (rankVo.Star != qualifyingVo.Star) {
			// 星数大于1的时候需要做连续增加和减少的设置
			if (rankVo.Star < qualifyingVo.Star) {
				// For example, old Star 2 and new Star 4: the old two stars are drawn, then
				// PlayStarEffect(2, 2) lights spriteStars[2] and spriteStars[3] one after the
				// other.
				int addStar = qualifyingVo.Star - rankVo.Star;
				// 设置新的星星值
				UpdateStar(rankVo.Star);
				StartCoroutine(PlayStarEffect(addStar, rankVo.Star)); 
				if (GlobalData.QualifyingMng.AddTreasureList.Count > 0) {
					StartCoroutine(ShowTreasureState(3.2f));
				}
			} 
			else {
				// A star loss is drawn at once, with no animation.
				UpdateStar(qualifyingVo.Star);
			}
			distanceInfo.text = qualifyingVo.Info;
		} 
		else {
			if (GlobalData.QualifyingMng.AddTreasureList.Count > 0) {
				// With no rank change, the chest effects wait only 0.2 seconds.
				StartCoroutine(ShowTreasureState(0.2f));
			}
			distanceInfo.text = qualifyingVo.Info;
		}
		if (QualifyingData.rankId != QualifyingData.updateId) {
			// Syncing makes the next refresh compare against the rank just shown, so no animation
			// repeats.
			QualifyingData.rankId = QualifyingData.updateId;
		}
	}

    /// <summary>
    /// 获取宝箱时的提示
    /// </summary>
    private void GetTreasureHint()
    {
        // Reads the *ListCount fields instead of the lists. A zero count hides its hint and leaves
        // the old label text.
        int tWoodNum = GlobalData.QualifyingMng.woodListCount;
        int tGlodNum = GlobalData.QualifyingMng.goldListCount;
        int conWintNum = GlobalData.QualifyingMng.conWinListCount;
        woodHint.gameObject.SetActive(tWoodNum > 0);
        goldHint.gameObject.SetActive(tGlodNum > 0);
        conWinHint.gameObject.SetActive(conWintNum > 0);

        if(tWoodNum > 0)
        {
            woodCount.text = tWoodNum.ToString();
        }
        if(tGlodNum > 0)
        {
            goldCount.text = tGlodNum.ToString();
        }
        if(conWintNum > 0)
        {
            conWinCount.text = conWintNum.ToString();
        }
    }

    /// <summary>
    /// 星级显示(亮和暗)
    /// </summary>
    /// <param name="star"></param>
    private void UpdateStar(int star)
	{
		// A star at index i gets the lit sprite name when i is below star. For example, star 3
		// lights indices 0 to 2, star 0 lights none, and any value of 5 or more lights all five.
		bool isLight;
		for (int i = 0; i < spriteStars.Count; i++)
		{
			isLight = star - 1 >= i;
			spriteStars[i].spriteName = isLight ? "icon_paiweisai-xingxing2" : "icon_paiweisai-xingxing";
		}
	}

	/// <summary>
	/// 播放连星特效
	/// </summary>
	/// <param name="star">Star.</param>
	/// <param name="index">Index.</param>
	private IEnumerator PlayStarEffect(int star, int index)
	{
		// The star effect is created once under the background texture and then moved under each
		// star in turn.
		if (effectStar == null)
		{
			effectStar = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_duanweixing", texureBg.gameObject);
			effectStar.transform.localScale = Vector3.one;
            effectStar.transform.localPosition = new Vector3(0f, 10f, 0f);
			effectStar.SetActive(false);
		}
		// 嗯 增加等待 等天平动画播完
		yield return new WaitForSeconds(2.5f);
		AudioManager.Play(AudioEnum.Audio_Up_Start);
		for (int i = 1; i <= star; i++) {
			// index is the star count already lit. For example, index 2 with star 2 reaches
			// spriteStars[2] and spriteStars[3]; index plus star must stay at 5 or less to stay
			// inside the list.
			UISprite sprite = spriteStars[index - 1 + i];
			effectStar.SetActive(false);
			// Reparenting and zeroing the position puts the effect on the current star. Turning it
			// off and on again restarts it each time.
			effectStar.transform.parent = sprite.gameObject.transform;
			effectStar.transform.localPosition = Vector3.zero;
			effectStar.transform.localScale = Vector3.one;
			effectStar.SetActive(true);
			yield return new WaitForSeconds(1.35f);
			// The sprite is swapped only after the effect has played for 1.35 seconds.
			sprite.spriteName = "icon_paiweisai-xingxing2";
			sprite.gameObject.SetActive(true);
			yield return new WaitForSeconds(0.6f);
		}
		yield return 0;
		effectStar.SetActive(false);
	}

	/// <summary>
	/// 更新段位标签和图标
	/// </summary>
	private void UpdateIcon()
	{
		// The icon comes from rankId, so a promotion or demotion shows the old icon until UpEffect
		// or DownEffect loads the new one.
		Civil.Data.Conq.QualifyingVo nextQualifing = QualifyingData.GetVoById(QualifyingData.rankId);
		if (nextQualifing == null)
		{
			return;
		}
		LoadTexture(distanceIcon, nextQualifing.Icon);
	}

	/// <summary>
	/// // 星级数量为0
	/// </summary>
	private void ResetStar()
	{
		for (int i = 0; i < spriteStars.Count; i++)
		{
			// Assigns string.Empty as the sprite name of all five stars.
			spriteStars[i].spriteName = string.Empty;
		}
	}

	/// <summary>
	/// 播放向上动画
	/// </summary>
	/// <returns>The up effect.</returns>
	IEnumerator UpEffect(Civil.Data.Conq.QualifyingVo data)
	{
		// Sound and animation state 1 start after 2.2 seconds. After 2.35 more seconds, the new
		// icon and text are set.
		yield return new WaitForSeconds(2.2f);
		AudioManager.Play(AudioEnum.Audio_Up_Distance);

		disctanceInToModel.index = 1;
		disctanceInToModel.PlayAinmationState(1);
		yield return new WaitForSeconds(2.35f);
		LoadTexture(distanceIcon, data.Icon);
		distanceInfo.text = data.Info;
		// When IsUpdateGrade is true, the cards panel opens at MyMaxGrade after the promotion.
		if (GlobalData.QualifyingMng.IsUpdateGrade)
		{
			QualifyingCardsPanel cardsPanel = WindowStack.Instance.OpenWindow(WindowResId.QualifyingCardsPanel, qualifyingPanel) as QualifyingCardsPanel;
			int showGrade = GlobalData.QualifyingMng.MyMaxGrade;
			cardsPanel.ShowPanel(showGrade);
		}
	}

	/// <summary>
	/// 播放向下动画
	/// </summary>
	/// <returns>The down effect.</returns>
	IEnumerator DownEffect(Civil.Data.Conq.QualifyingVo data)
	{
		// State 2 plays after 2.4 seconds, the icon and text change 2.5 seconds later, and a final
		// 0.5-second wait follows.
		yield return new WaitForSeconds(2.4f);
		AudioManager.Play(AudioEnum.Audio_Down_Distance);

		disctanceInToModel.index = 2;
		disctanceInToModel.PlayAinmationState(2);
		yield return new WaitForSeconds(2.5f);
		// 降级是直接更新信息和图标
		LoadTexture(distanceIcon, data.Icon);
		distanceInfo.text = data.Info;
		yield return new WaitForSeconds(0.5f);
	}

	/// <summary>
	/// 匹配回调
	/// </summary>
	void FightCallFun()
	{
		// Start is refused with a tooltip when the current lineup has zero cards, so no match UI
		// starts.
		if (GlobalData.Strategosvo.CurrentStrategos.CardsNumber == 0)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_ConquestViewControl_5"));
			return;
		}
		OnMatchStart();
	}

	/// <summary>
	/// 更新贴图
	/// </summary>
	/// <param name="texture"></param>
	/// <param name="iconId"></param>
	void LoadTexture(UITexture texture, int iconId)
	{
		// The path is the fixed folder plus the icon id; for example, 3 gives
		// "Texture/Qualifying/3".
		TextureProxy.SetProxyTexture(texture, "Texture/Qualifying/" + iconId);
	}

	/// <summary>
	/// 显示宝箱特效
	/// </summary>
	/// <param name="delayTime"></param>
	/// <returns></returns>
	IEnumerator ShowTreasureState(float delayTime)
	{
		// AddTreasureList is read after the delay, and its count is taken once, so entries added
		// later in this loop are not started.
		yield return new WaitForSeconds(delayTime);
		List<int> listCount = GlobalData.QualifyingMng.AddTreasureList;
		int i = 0;
		int n = listCount.Count;
		while (i < n)
		{
			// Each entry runs its own coroutine, so the effects play side by side rather than one
			// after another.
			StartCoroutine(PlayTreasureEffect(listCount[i]));
			i++;
		}
	}

	/// <summary>
	/// 显示特效
	/// </summary>
	/// <param name="treasureType"></param>
	/// <returns></returns>
	IEnumerator PlayTreasureEffect (int treasureType)
	{
		yield return new WaitForSeconds(0.01f);

		// Only Wood, Gold and Win start an effect; a Timer entry or any other value does nothing.
		switch ((TreasureChestType)treasureType)
		{
		case TreasureChestType.Wood:
			StartCoroutine(PlayWoodEffect());
			break;

		case TreasureChestType.Gold:
			StartCoroutine(PlayGlodEffect());
			break;

		case TreasureChestType.Win:
			StartCoroutine(PlayWinEffect());
			break;
		}
	}

	/// <summary>
	/// 播放木矿特效
	/// </summary>
	IEnumerator PlayWoodEffect()
	{
		yield return new WaitForSeconds(0.01f);
		// The count is read before the wait. After the effect has shown for 1 second, the hint
		// shows that count and the model plays state 2; the effect hides 0.3 seconds later.
		int count = GlobalData.QualifyingMng.woodTreasureList.curList.Count;
		if (flyWoodStar == null)
		{
			flyWoodStar = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_box_muhuode", texureBg.gameObject);
			flyWoodStar.SetActive(false);
		}
		yield return new WaitForSeconds(0.2f);
		flyWoodStar.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		GetHintState(count, woodHint, woodCount);
		woodTreasureModel.index = 2;
		woodTreasureModel.PlayAnimationState(2);
		yield return new WaitForSeconds(0.3f);
		flyWoodStar.SetActive(false);
	}

	/// <summary>
	/// 播放金矿特效
	/// </summary>
	/// <returns></returns>
	IEnumerator PlayGlodEffect()
	{
		yield return new WaitForSeconds(0.01f);
		int count = GlobalData.QualifyingMng.goldTreasureList.curList.Count;
		if (flyGoldStar == null)
		{
			// Created once under the background texture and reused; it shows for 1.2 seconds
			// before the hint updates.
			flyGoldStar = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_box_jinghuode", texureBg.gameObject);
			flyGoldStar.SetActive(false);
		}
		yield return new WaitForSeconds(0.2f);
		flyGoldStar.SetActive(true);
		yield return new WaitForSeconds(1.2f);
		GetHintState(count, goldHint, goldCount);
		glodTreasureModel.index = 2;
		glodTreasureModel.PlayAnimationState(2);
		yield return new WaitForSeconds(0.3f);
		flyGoldStar.SetActive(false);
	}

	/// <summary>
	/// 播放赢得奖励特效
	/// </summary>
	/// <returns></returns>
	IEnumerator PlayWinEffect()
	{
		yield return new WaitForSeconds(0.01f);
		int count = GlobalData.QualifyingMng.conWinTreasureList.curList.Count;
		if (flyWinStar == null)
		{
			// Created under the win icon instead of the background, and shown for 1.3 seconds.
			flyWinStar = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_box_lianshengxz", winIconObj);
			flyWinStar.SetActive(false);
		}
		yield return new WaitForSeconds(0.2f);
		flyWinStar.SetActive(true);
		yield return new WaitForSeconds(1.3f);
		GetHintState(count, conWinHint, conWinCount);
		// State 2 of type 0 is requested, then right away state 1 of type 1, with no wait between
		// them.
		conWinTreasureModel.index = 2;
		conWinTreasureModel.type = 0;
		conWinTreasureModel.PlayAnimationState(2, 0);
		conWinTreasureModel.index = 1;
		conWinTreasureModel.type = 1;
		conWinTreasureModel.PlayAnimationState(1, 1);
		yield return new WaitForSeconds(0.3f);
		flyWinStar.SetActive(false);
	}

	/// <summary>
	/// 获取各个宝箱获取时的提示
	/// </summary>
	/// <param name="count"></param>
	private void GetHintState(int count, UISprite spriteObj,UILabel labelTex)
	{
		// A hint is shown only when count is above 0. A zero count leaves its current visibility
		// and text unchanged.
		if (count > 0)
		{
			labelTex.text = count.ToString();
			spriteObj.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// 领取宝箱完毕
	/// </summary>
	/// <param name="val"></param>
	private void UpateTreasureData(object val, object cardResolve)
	{
		// Receives the result of opening a chest. It first refreshes that chest kind's widgets and
		// count, then fills the chest-opening panel and finally redraws all chest states.
		C2006_GC_QUALIFYING_RECEIVE_TREASURE treasureData = val as C2006_GC_QUALIFYING_RECEIVE_TREASURE;
		Dictionary<int, byte> resolveCards = cardResolve as Dictionary<int, byte>;

		TreasureChestType type = (TreasureChestType)treasureData.treasureType;
		// -1 marks a type outside the four cases, and such a result returns before any panel
		// opens.
		int treasureSize = -1;
		switch (type)
		{
		case TreasureChestType.Wood:
			SetWoodTreasureState();
			treasureSize = GlobalData.QualifyingMng.woodTreasureList.curList.Count;
			break;
		case TreasureChestType.Gold:
			SetGlodTreasureState();
			treasureSize = GlobalData.QualifyingMng.goldTreasureList.curList.Count;
			break;
		case TreasureChestType.Timer:
			// The timer chest uses InitCountDownState, which restarts the countdown when the list
			// is now empty.
			InitCountDownState();
			treasureSize = GlobalData.QualifyingMng.timerTreasureList.Count;
			break;
		case TreasureChestType.Win:
			SetWinTreasureState();
			treasureSize = GlobalData.QualifyingMng.conWinTreasureList.curList.Count;
			break;
		}

		if (treasureSize == -1)
		{
			return;
		}
		TreasureItemVo tipsData = GlobalData.TreasureDataManager.GetTreasureById(treasureData.id);
		if (tipsData == null)
		{
			return;
		}
		// An already open chest panel is reused, so opening several chests in a row updates one
		// window.
		OpenTreasureChestsPanel chestsPanel = WindowStack.Instance.GetWindow(WindowResId.OpenTreasureChestsPanel) as OpenTreasureChestsPanel;
		if (chestsPanel == null)
		{
			chestsPanel = WindowStack.Instance.OpenWindow(WindowResId.OpenTreasureChestsPanel, qualifyingPanel) as OpenTreasureChestsPanel;
		}

		// The panel can call RequestTreasureData with the type to open the next chest of the same
		// kind.
		chestsPanel.goOnOpenTreasurChest = RequestTreasureData;
		// treasureSize is the count left after this opening and is passed to the panel.
		chestsPanel.SetTreasureChestsData(type, tipsData.treasureName, (int)type, treasureSize, treasureData.rewardList, resolveCards);
		// All chests are redrawn afterwards, because one opening can change other lists.
		UpdateAllTreasureState();
	}

	/// <summary>
	/// 刷新所有宝箱状态
	/// </summary>
	private void UpdateAllTreasureState()
	{
		SetWoodTreasureState();
		SetGlodTreasureState();
		SetWinTreasureState();
		InitCountDownState();
	}

	/// <summary>
	/// 设置战功宝箱状态
	/// </summary>
	private void SetWoodTreasureState()
	{
		// A count above 0 shows the hint and count and plays state 1. An empty list hides the hint
		// and plays state 0.
		int treasureNum = GlobalData.QualifyingMng.woodTreasureList.curList.Count;
		if (treasureNum > 0)
		{
			woodHint.gameObject.SetActive(true);
			woodCount.text = treasureNum.ToString();
			woodTreasureModel.index = 1;
			woodTreasureModel.PlayAnimationState(1);
        }
        else
        {
			woodHint.gameObject.SetActive(false);
			woodTreasureModel.index = 0;
			woodTreasureModel.PlayAnimationState(0);
		}
	}

	/// <summary>
	/// 设置矿宝箱状态
	/// </summary>
	private void SetGlodTreasureState() {
		// Same rule as the wood chest: a count above 0 plays state 1 with the hint, and an empty
		// list plays state 0 without it.
		int treasureNum = GlobalData.QualifyingMng.goldTreasureList.curList.Count;
		if (treasureNum > 0) {
			goldHint.gameObject.SetActive(true);
			goldCount.text = treasureNum.ToString();
			glodTreasureModel.index = 1;
			glodTreasureModel.PlayAnimationState(1);
		}
		else {
			goldHint.gameObject.SetActive(false);
			glodTreasureModel.index = 0;
			glodTreasureModel.PlayAnimationState(0);
		}
	}

	/// <summary>
	/// 设置连胜宝箱状态
	/// </summary>
	private void SetWinTreasureState() {
		int treasureNum = GlobalData.QualifyingMng.conWinTreasureList.curList.Count;
		// A count above 0 plays state 1 of type 0, and an empty list plays state 0 of type 0.
		// index is set to 0 on both branches.
		if (treasureNum > 0) {
			conWinHint.gameObject.SetActive(true);
			conWinCount.text = treasureNum.ToString();
			conWinTreasureModel.index = 0;
			conWinTreasureModel.type = 0;
			conWinTreasureModel.PlayAnimationState(1, 0);
		}
		else {
			conWinHint.gameObject.SetActive(false);
			conWinTreasureModel.index = 0;
			conWinTreasureModel.type = 0;
			conWinTreasureModel.PlayAnimationState(0, 0);
		}
		// Redraws the streak progress, the target and the glow, because opening a streak chest
		// changes those values.
		InitOtherShow();
	}

	/// <summary>
	/// 推送改变了刷新冷却时间和刷新时间
	/// </summary>
	private void UpdatePushTime()
	{
		// A pushed wood time change restarts both wood clocks with the new values.
		TimerWood();
		TimerCdWood();
	}

	/// <summary>
	/// 推送连胜次数改变
	/// </summary>	
	private void UpdatePushWinTime()
	{
		// A pushed streak time change restarts the streak countdown only.
		TimerWin();
	}
}

/*
 * Runs a card-draw screen. Buttons send draw requests through CardModel, and the server replies
 * come back as Messenger events that drive the reveal. A single result either shows the item at
 * once or plays a card-pack effect that waits for a tap on EffectClickBox. A multi-card result
 * plays a chest effect; after the tap, UpdateTenAward lays the cards into ten slots and pauses at
 * each card of type 1 or 2 until the enlarged card opened by UpdateCard is clicked away. Fields
 * such as byteBuyType, cardIndex, curItem, curList, CurEffect and boolOpenEffectOver carry state
 * between these steps, and DisableButton/EnableButton lock the buy buttons while a reveal runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Civil.Const;
using Civil.Network;
using Civil.Data.Base;
using Civil.Data.Card;
using Config;
using Civil.Data.Scene;

public class CardBagPanel : JallavanDialogBase
{
	private UIButton buttonGoback;
	private UIButton btnBuyTen;
	private UIButton btnBuyOne;
	private UIButton btnAwardBack;
	private UIButton btnAwardAgain;
	private UIButton wineButton;
	private UIButton btnExchange;
	private UIButton btnGoldBuyOne;

	private UISprite spriteAwardCost;
	private UISprite spriteIcon;
	private UISprite spriteFrame;
    private UISprite spriteGoldBg;
	
	private UILabel labelOwnDiamond;
	private UILabel labelDiamondfree;
	private UILabel labelGoldfree;
	private UILabel LabelDiamondCost;
	private UILabel labelBtnAwardAgain;
	private UILabel labelAwardCost;
	private UILabel labelConvert;
	private UILabel lblAwardTips;
	private UILabel labelCup;
	private UILabel labelTenDiamond;

	private UILabel lblConvertNum;

	private UILabel lblWineNum;

	private GameObject rewardGameobject;
	private GameObject prefabAwardItemGo;
	private GameObject goCardParent;

	private GameObject goCardPanel;
	private GameObject goCardOpenEffect;
	private GameObject goRewardEffect;
	private GameObject goCardIdelEffect;
	private GameObject goCardConvertEffect;
	private GameObject goCardPanelBG;
	private GameObject tempCardPrefabGo;
	
	private GameObject transAwardParent;
	private GameObject transTenAward;
	private GameObject transOneaward;
	private GameObject[] transTenAwardPos;
	private GameObject TenPanel;
	private GameObject OneAwardBackClick;
    private GameObject EffectClickBox;
    private GameObject cardConvertItem;
    private GameObject Mask;

    private GameObject exchangeEffectObj;
    private GameObject wineEffectObj;
    private GameObject Effect_CKwupin;
    private Animator Effect;
    private Animator EffectKahun;
    private Animator EffectBaoxiang;
    private Animator CurEffect;

    private TweenScale tsCardPrefab;
    private TweenRotation tpCardPrefab;

    /// <summary>
    /// Start point for award items. Ten-draw items are given this minus their slot position as an
    /// offset, so each item moves in from the same spot relative to its own slot. The single award
    /// receives the value directly.
    /// </summary>
    private static Vector3 vector3StarPos = new Vector3(0, 400f, 0);

	private List<Transform> listTransTenAward;
	private List<CardBagItem> listEntityTenAwardItems;
	
	private CardBagItem entityOneAwardItem;

	private CardPrefabInfoManager cardPrefabInfoManager;

    private ShockCamera Shock;

    private BarWindowModel WaitressTexture;
    private UITexture texture_waitress;

    /// <summary>
    /// curItem keeps the single result for OpenCard and EndOfEffect after the tap or delay. curList
    /// keeps a multi-card result until the chest is tapped.
    /// </summary>
    listAddItemCard curItem;
    listAddItemCard[] curList;

	/// <summary>
	/// -1 means no cup value has been shown yet, so the first UpdateCup call sets the label
	/// directly instead of counting up.
	/// </summary>
	private int LastCupNum = -1;

    /// <summary>
    /// Position in the current ten-draw list where the next UpdateTenAward call resumes.
    /// UpdateAward resets it to 0 for every reply.
    /// </summary>
    int cardIndex;

    /// <summary>
    /// Set to 1 by btnBuyOne, 2 by btnGoldBuyOne and 3 by btnBuyTen. It is sent with the request
    /// and later selects the award texts in UpdateAward and the checks in OnClickAwardAgain.
    /// </summary>
    byte byteBuyType;
	/// <summary>
	/// Sent with every draw request: 1 for a free draw, 0 for a paid one.
	/// </summary>
	byte isFree;

	private const int MAXCARDBAGCOUNT = 100;//背包里最大卡牌数量

	/// <summary>
	/// Gates OnClickCardPanel. UpdateCard sets it false when the enlarged card starts to appear,
	/// and it becomes true when the reveal sequence finishes or the application regains focus.
	/// </summary>
	bool boolOpenEffectOver = false;
    /// <summary>
    /// Blocks a second tap on EffectClickBox while an opening animation and its delayed callback
    /// are still pending.
    /// </summary>
    private bool isEffectClick = false;

    /// <summary>
    /// Last list passed to UpdateTenAward, so OnClickCardPanel can resume laying out the cards that
    /// remain after cardIndex.
    /// </summary>
    private object[] arrTempAwardObjs;
    /// <summary>
    /// Finds the widgets by name, builds the ten award slots and the hidden enlarged card, then
    /// wires clicks and server events. Every Find result is used without a null check, so each
    /// named object must exist in the panel.
    /// </summary>
    protected override void Initialize()
	{
        base.Initialize();

        AudioPlayer.instance.StopBackGround();//停止背景音乐

        texture_waitress = Find("texture_waitress") as UITexture;
		buttonGoback = Find("btnGoback") as UIButton;
		btnBuyTen = Find("btnBuyTen") as UIButton;
		btnBuyOne = Find("btnBuyOne") as UIButton;
        btnAwardBack = Find("btnAwardBack") as UIButton;
        btnAwardAgain = Find("btnAgain") as UIButton;

        btnExchange = Find("btnExchange") as UIButton;
		btnGoldBuyOne = Find("btnGoldBuyOne") as UIButton;
		wineButton = Find("wineButton") as UIButton;

        spriteAwardCost = Find("spriteAwardCost") as UISprite;
		spriteIcon = Find("Sprite_Icon") as UISprite;
		spriteFrame = Find("Sprite_Quality") as UISprite;
		spriteGoldBg = Find("spriteGoldBg") as UISprite;

        labelOwnDiamond = Find("lblCurrentDiamond") as UILabel;
		labelDiamondfree = Find("lblDiamondFree") as UILabel;
		labelGoldfree = Find("lblgoldFree") as UILabel;
		LabelDiamondCost = Find("lblDiamondNum") as UILabel;
		labelBtnAwardAgain = Find("lblAgain") as UILabel;
		labelAwardCost = Find("lblAgainCost") as UILabel;
		labelConvert = Find("lblConvert") as UILabel;
		lblAwardTips = Find("labelAwardTips") as UILabel;

		lblConvertNum = Find("Label_Num") as UILabel;

		lblWineNum = Find("lblWineNum") as UILabel;

        labelCup = Find("labelCup") as UILabel;

        //Text电文键值
        (Find("lblBack") as UILabel).text = LS.Str("gang_certain");
        (Find("zuanshiLabel") as UILabel).text = LS.Str("pub_02");
        (Find("ExchangeLabel") as UILabel).text = LS.Str("Bar_003");
        (Find("LabelWine") as UILabel).text = LS.Str("pub_03");
        (Find("lblWineTitle") as UILabel).text = LS.Str("pub_05");
        (Find("lblOnce") as UILabel).text = LS.Str("pub_01");
        (Find("lblBuyOne") as UILabel).text = LS.Str("newcard_extractone");
        (Find("lblBuyTen") as UILabel).text = LS.Str("newcard_extractten");
        (Find("lblGoldBuyOne") as UILabel).text = LS.Str("newcard_extractone");

        Effect = (Find("Effect_CKkabao") as GameObject).GetComponent<Animator>();
        EffectKahun = (Find("Effect_CKkahun") as GameObject).GetComponent<Animator>();
        EffectBaoxiang = (Find("Effect_Dabaoxiang") as GameObject).GetComponent<Animator>();
        Effect_CKwupin = Find("Effect_CKwupin") as GameObject;

        rewardGameobject = Find("awardObj") as GameObject;
		prefabAwardItemGo = Find("awardItemPrefab") as GameObject;
		goCardParent = Find("textrueBgObj") as GameObject;
		goCardPanel = Find("panelCardObj") as GameObject;
        goCardPanelBG = Find("spriteOnClickObj") as GameObject;
        transAwardParent = Find("panelAwardObj") as GameObject;
		transTenAward = Find("tenAwardObj") as GameObject;
		transOneaward = Find("oneAwardObj") as GameObject;
		TenPanel = Find("Ten") as GameObject;
        OneAwardBackClick = Find("OneAwardBackClick") as GameObject;
        EffectClickBox = Find("EffectClickBox") as GameObject;

        cardConvertItem = Find("ConvertItem") as GameObject;

        labelTenDiamond = Find("Label_TenDiamond") as UILabel;

        Mask = Find("Mask") as GameObject;

        Shock = Find("Shock") as ShockCamera;

		// Objects Pos0 to Pos9 become the ten slots. Index i of a ten-draw reply is always placed
		// under listTransTenAward[i].
		if(listTransTenAward == null)
			listTransTenAward = new List<Transform>();
		
		transTenAwardPos = new GameObject[10];
		for (int i = 0; i < transTenAwardPos.Length; i++)
		{
			transTenAwardPos[i] = Find("Pos" + i) as GameObject;
			listTransTenAward.Add(transTenAwardPos[i].transform);
		}

		// The enlarged card is created once and kept at zero scale while hidden. UpdateCard makes
		// it appear by running the two tweens configured below.
		tempCardPrefabGo = ResourceLoader.Instantiate("Prefabs/Card/CardPrefab", goCardPanel);
		cardPrefabInfoManager = tempCardPrefabGo.AddMissingComponent<CardPrefabInfoManager>();
		cardPrefabInfoManager.transform.localScale = Vector3.zero;

        // Rotation goes from 720 to 0 degrees on Z, two full turns, while scale grows from 0 to 1.
        // Both tweens wait 0.7 s and then run for 0.3 s, so the card settles about 1 s after
        // UpdateCard starts them.
        tpCardPrefab = cardPrefabInfoManager.gameObject.AddMissingComponent<TweenRotation>();
        tpCardPrefab.enabled = false;
        tpCardPrefab.from = new Vector3(0, 0, 720);
        tpCardPrefab.to = Vector3.zero;
        tpCardPrefab.duration = 0.3f;
        tpCardPrefab.delay = 0.7f;

        tsCardPrefab = cardPrefabInfoManager.gameObject.AddMissingComponent<TweenScale>();
        tsCardPrefab.enabled = false;
        tsCardPrefab.from = Vector3.zero;
        tsCardPrefab.to = Vector3.one;
        tsCardPrefab.duration = 0.3f;
        tsCardPrefab.delay = 0.7f;

        // The ten-diamond label is hidden here; UpdateRight later shows it only when
        // TenDiamondCount is below 1.
        labelTenDiamond.text = LS.Str("newcard_fastTenDiamon");

        goCardPanel.gameObject.SetActive(false);
		LabelDiamondCost.gameObject.SetActive(true);
		labelTenDiamond.gameObject.SetActive(false);

        ShowWaitress();

		UIEventListener.Get(buttonGoback.gameObject).onClick = OnClickGoback;
		UIEventListener.Get(btnAwardBack.gameObject).onClick = OnClickAwardBack;
		UIEventListener.Get(btnAwardAgain.gameObject).onClick = OnClickAwardAgain;
        UIEventListener.Get(EffectClickBox.gameObject).onClick = EffectClick;
        UIEventListener.Get(wineButton.gameObject).onClick = GetCellarPanel;

        UIEventListener.Get(btnExchange.gameObject).onClick = OnClickButtonExchange;
        UIEventListener.Get(btnGoldBuyOne.gameObject).onClick = OnClickGoldButtonOne;
        UIEventListener.Get(btnBuyTen.gameObject).onClick = OnClikButtonTen;
		UIEventListener.Get(btnBuyOne.gameObject).onClick = OnClickButtonOne;
		UIEventListener.Get(goCardPanelBG).onClick = OnClickCardPanel;
        UIEventListener.Get(OneAwardBackClick).onClick = OnClickAwardBack;
        UIEventListener.Get(Mask).onClick = OnClickAwardBack;



        // These six listeners and the cup event are removed in Dispose with the same names and
        // handlers, so both lists must be changed together.
        Messenger.AddListener(CardSystemEvent.GC_CARD_FREE_DEAL.ToString(), GC_CARD_FREE_DEAL);
        Messenger.AddListener<C2020_GC_PUB_DRINK>(CardSystemEvent.GC_CARD_DEAL.ToString(), UpdateAward);
        Messenger.AddListener(CardSystemEvent.OnCreateNewCard.ToString(), new Callback1(UpdateCard));
        Messenger.AddListener(CardSystemEvent.CardBag_EnableButton.ToString(), EnableButton);
        Messenger.AddListener(CardSystemEvent.GC_USE_VIRTUAL_WINE.ToString(), UpdateWineDiamondNum);
        Messenger.AddListener(CardSystemEvent.DrawUseWineBack.ToString(), UpdateWineDiamondNum);

        GlobalData.PlayerVo.UpdateCupEvent += UpdateCup;
	}

    /// <summary>
    /// Stops coroutines first so pending EffectEnd callbacks, the waitress retry and the cup
    /// counter do not run on a closing panel. It then restores the map audio, unsubscribes and
    /// releases the waitress model.
    /// </summary>
    protected override void Dispose()
    {
        StopAllCoroutines();

        Util.Instance.GetBigMapAudio();

        base.Dispose();

        // The new Callback1 here compares equal to the one added in Initialize, because delegates
        // with the same target and method are equal.
        Messenger.RemoveListener(CardSystemEvent.GC_CARD_FREE_DEAL.ToString(), GC_CARD_FREE_DEAL);
        Messenger.RemoveListener<C2020_GC_PUB_DRINK>(CardSystemEvent.GC_CARD_DEAL.ToString(), UpdateAward);
        Messenger.RemoveListener(CardSystemEvent.OnCreateNewCard.ToString(), new Callback1(UpdateCard));
        Messenger.RemoveListener(CardSystemEvent.CardBag_EnableButton.ToString(), EnableButton);
        Messenger.RemoveListener(CardSystemEvent.GC_USE_VIRTUAL_WINE.ToString(), UpdateWineDiamondNum);
        Messenger.RemoveListener(CardSystemEvent.DrawUseWineBack.ToString(), UpdateWineDiamondNum);
        GlobalData.PlayerVo.UpdateCupEvent -= UpdateCup;
        WindowModelManager.GetInstance().RemoveModel(WaitressTexture);
    }

    /// <summary>
    /// Renders the model into texture_waitress through WindowModelManager at 512x512. The renderer
    /// is stopped while the camera, texture size and model path are set and started again
    /// afterwards. PlayWaitress then starts the idle animation.
    /// </summary>
    void ShowWaitress()
    {
        WaitressTexture = WindowModelManager.GetInstance().AddModel<BarWindowModel>(texture_waitress, 512, 512, (int)RendererType.Chat);
        WindowModelManager.GetInstance().StopRenderer(WaitressTexture);

        Camera camera = WaitressTexture.GetComponentInChildren<Camera>(true);
        texture_waitress.transform.localPosition = new Vector3(-316f, 130f, 0);
        camera.orthographicSize = 0.5f;
        camera.transform.localPosition = new Vector3(0, 0.37f, 0);

        WaitressTexture.SetTextureSize(400);
        WaitressTexture.SetReplaceModelPath("Models/General/" + 800001);

        WindowModelManager.GetInstance().StartRenderer(WaitressTexture);
        StartCoroutine(PlayWaitress());

    }

    /// <summary>
    /// Right after StartRenderer the model may not have an animator yet. This coroutine waits one
    /// frame and, if the animator is still missing, starts itself again, so it tries once per frame
    /// until it can play Idea2.
    /// </summary>
    IEnumerator PlayWaitress()
    {
        yield return null;

        if (WaitressTexture.animator == null)
        {
            StartCoroutine(PlayWaitress());
            yield break;
        }

        WaitressTexture.Play(BarModelState.Idea2);
    }

    /// <summary>
    /// Asks the server for the free-draw state. The reply arrives as the GC_CARD_FREE_DEAL event,
    /// which fills both free-draw labels and starts any countdowns.
    /// </summary>
    protected override void Show()
	{
		base.Show();

        //播放一次购买
        AudioManager.Play(AudioEnum.Audio_First_Window);

		//发送0退卡牌 拉取数据请求
        CardModel.Instance.CG_CARD_FREE_DEAL();

        StartCoroutine(LoadExchangeEffect());
        UpdateWineDiamondNum();
	}

    void GetCellarPanel(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.CellarPanel, this);
    }

    /// <summary>
    /// Waits one frame, then creates each button effect only when the field is null and turns both
    /// on. CloseRewardEffect destroys them, and after that Unity's null check lets them be created
    /// again on the next Show.
    /// </summary>
    IEnumerator LoadExchangeEffect()
    {
        yield return null;
        if (exchangeEffectObj == null)
        {
            exchangeEffectObj = ResourceLoader.Instantiate("Effects/YT_pre/ui_duihuan", btnExchange.gameObject);
            exchangeEffectObj.transform.localPosition = new Vector3(0, 2f, 0);
            exchangeEffectObj.SetActive(false);
        }
        if (wineEffectObj == null)
        {
            wineEffectObj = ResourceLoader.Instantiate("Effects/YT_pre/Effect_ui_jiujiao", wineButton.gameObject);
            wineEffectObj.SetActive(false);
        }

        exchangeEffectObj.SetActive(true);
        wineEffectObj.SetActive(true);
    }
    /// <summary>
    /// 点击回到酒馆大门场景
    /// </summary>
    /// <param name="go"></param>
    void OnClickGoback(GameObject go)
	{
        AudioManager.Stop(AudioEnum.Pub_10117);
        CloseRewardEffect();
		this.Close();

    }

	/// <summary>
	/// 点击金币酒馆接口
	/// </summary>
	/// <param name="_ob"></param>
	void OnClickGoldButtonOne(GameObject _ob)
	{
        Mask.gameObject.SetActive(false);

        // When CheckBtnIsClick(0.8f) returns false the click is ignored. All buy buttons and the
        // repeat button share this guard.
        bool ret = SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(0.8f);
        if (!ret) return;
        
        byteBuyType = 2;

        // 发送0退上次卡牌对象
        OnClickAwardBack(null);

        if (GlobalData.PlayerVo.GoldCount > 0 && GlobalData.PlayerVo.GoldTime <= 0) 
		{
			// 发送1免费抽卡牌
            isFree = 1;
            CardModel.Instance.CG_CARD_DEAL(byteBuyType, isFree);
			
		}

	}

	/// <summary>
	/// 单次抽1次卡牌
	/// </summary>
	/// <param name="go"></param>
	void OnClickButtonOne(GameObject go)
	{
        Mask.gameObject.SetActive(false);
        bool ret = SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(0.8f);
        if (!ret) return;

        OnClickAwardBack(null);

		byteBuyType = 1;

        if (GlobalData.PlayerVo.DiamondCount > 0 && GlobalData.PlayerVo.DiamondTime <= 0)
		{
			// 发送1免费抽卡牌
            isFree = 1;
            CardModel.Instance.CG_CARD_DEAL(byteBuyType, isFree);
		}
		else
		{
            int count = GlobalData.ItemDataMng.GetItemNumByModelId(100089);
            if (count < 1)
            {
                GetCellarPanel(null);
                return;
            }

            isFree = 0;
			CardModel.Instance.CG_CARD_DEAL(byteBuyType, isFree);
		}
	}
	/// <summary>
	/// 1次抽10 卡牌
	/// </summary>
	/// <param name="go"></param>
	void OnClikButtonTen(GameObject go)
	{
        Mask.gameObject.SetActive(false);
        TenPanel.gameObject.SetActive(false);

        bool ret = SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(0.8f);
        if (!ret) return;
        
        byteBuyType = 3;
        
        // Clears the previous award first, so old items are not left visible when the new reply
        // arrives.
        OnClickAwardBack(null);

        int count = GlobalData.ItemDataMng.GetItemNumByModelId(100089);
        if (count < 10)
        {
            GetCellarPanel(null);
            return;
        }

        isFree = 0;
        CardModel.Instance.CG_CARD_DEAL(byteBuyType, isFree);
    }

    void OnClickButtonExchange(GameObject _ob)
    {
        WindowStack.Instance.OpenWindow(WindowResId.GoldsteinExchangePanel, this);
    }

	/// <summary>
	/// 隐藏领取显示
	/// </summary>
	/// <param name="go"></param>
	void OnClickAwardBack(GameObject go)
	{
		transAwardParent.gameObject.SetActive(false);

		ResetAwards();
	}
	/// <summary>
	/// 继续抽卡
	/// </summary>
	/// <param name="go"></param>
	void OnClickAwardAgain(GameObject go)
	{
        bool ret = SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(0.8f);
        if (!ret) return;
        
        DisableButton();
		TenPanel.gameObject.SetActive(false);

        switch (byteBuyType)
		{
			case 3:

				// The limit is more than MAXCARDBAGCOUNT - 1: a bag with 100 cards is refused,
				// while one with 99 may draw.
				if (GlobalData.PlayerVo.GetCardsList().Count > MAXCARDBAGCOUNT-1)
				{

					AudioManager.Play(AudioEnum.Audio_Warn_Tips);
					ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_NewCardBagModule_3"));//"卡牌背包已满，请先整理卡牌背包。");
					EnableButton();
					return;
				}
                int count = GlobalData.ItemDataMng.GetItemNumByModelId(100089);
                if (count < 10)
                {
                    EnableButton();
                    GetCellarPanel(null);
                    return;
                }
                break;

		}

        isFree = 0;
        CardModel.Instance.CG_CARD_DEAL(byteBuyType, isFree);

        ResetAwards();
	}

	/// <summary>
	/// 点击卡牌
	/// </summary>
	/// <param name="go"></param>
	void OnClickCardPanel(GameObject go)
	{
		if(!boolOpenEffectOver)
			return;
		
		boolOpenEffectOver = false;

        cardConvertItem.gameObject.SetActive(false);

        if(byteBuyType == 3)
        {
			if(cardIndex < arrTempAwardObjs.Length)
			{
				UpdateTenAward(arrTempAwardObjs);
			}
        }
		cardPrefabInfoManager.transform.localScale = Vector3.zero;
        goCardPanel.gameObject.SetActive(false);
        CloseCardEffect();
        CloseCardIdelEffect();

	}

	/// <summary>
	/// 收到免费抽卡片信息
	/// </summary>
	void GC_CARD_FREE_DEAL()
	{
        AudioManager.Play(AudioEnum.Pub_10117);
		UpdateLeft();
		UpdateRight();
	}

	/// <summary>
	/// Picks one of three states for the gold draw: ready (time &lt;= 0 and count &gt; 0), none
	/// left (count &lt;= 0), or cooling down, where a once-a-second countdown is started.
	/// </summary>
	void UpdateLeft()
	{
		if (GlobalData.PlayerVo.GoldTime <= 0 && GlobalData.PlayerVo.GoldCount > 0)
		{
            spriteGoldBg.color = Color.white;
			// Common value 1801 is parsed with int.Parse, which throws if the stored text is not
			// an integer.
			int times = int.Parse(GlobalData.CommonValue.GetValue(1801));
			labelGoldfree.text = string.Format(LS.Str("file_cs_NewCardBagModule_7"),GlobalData.PlayerVo.GoldCount,times);
		}
		else if (GlobalData.PlayerVo.GoldCount <= 0)
		{
            spriteGoldBg.color = Color.black;
            labelGoldfree.text = LS.Str("file_cs_NewCardBagModule_10");
		}
		else
		{
			// The IsInvoking check keeps a single countdown running even when UpdateLeft is called
			// repeatedly.
			if(!IsInvoking("LeftCoolTime"))
			{
				InvokeRepeating("LeftCoolTime",1,1);
			}
            spriteGoldBg.color = Color.black;
            labelGoldfree.text = Util.Instance.GetTime((int)GlobalData.PlayerVo.GoldTime) + LS.Str("file_cs_NewCardBagModule_11");
		}

	}

	/// <summary>
	/// Runs once a second and subtracts 1000 each time, so GoldTime is counted in thousandths of a
	/// second; 3000 lasts three more ticks. At zero time or zero count it stops and calls
	/// UpdateLeft. That call then lands in the ready or none state, so it does not restart the
	/// timer.
	/// </summary>
	void LeftCoolTime()
	{
		GlobalData.PlayerVo.GoldTime -= 1000;

		string s = Util.Instance.GetTime((int)GlobalData.PlayerVo.GoldTime) + LS.Str("file_cs_NewCardBagModule_11");
		labelGoldfree.text = s;
		if (GlobalData.PlayerVo.GoldTime <= 0 || GlobalData.PlayerVo.GoldCount <= 0)
		{
			if (IsInvoking("LeftCoolTime"))
			{
				CancelInvoke("LeftCoolTime");
			}

			UpdateLeft();
		}
	}

	/// <summary>
	/// Resets the cost label to x1 on every call. Only the free-ready branch replaces it with the
	/// localized free text.
	/// </summary>
	void UpdateRight()
	{
		int times = 1;
		string label = "x1";
		LabelDiamondCost.text = label;
        labelTenDiamond.gameObject.SetActive(GlobalData.PlayerVo.TenDiamondCount < 1);

        if (GlobalData.PlayerVo.DiamondTime <= 0 && GlobalData.PlayerVo.DiamondCount > 0)
		{

            labelDiamondfree.text = string.Format(LS.Str("file_cs_NewCardBagModule_7"), GlobalData.PlayerVo.DiamondCount, times);
			LabelDiamondCost.text = LS.Str("file_cs_NewCardBagModule_8");
		}
		else if (GlobalData.PlayerVo.DiamondCount <= 0)
		{
			// The countdown also runs when no free draws remain, so the timer label keeps
			// updating; it stops once the time is up.
			if(GlobalData.PlayerVo.DiamondTime > 0 && !IsInvoking("RightCoolTime"))
			{
				InvokeRepeating("RightCoolTime",1,1);
			}

			labelDiamondfree.text = Util.Instance.GetTime((int)GlobalData.PlayerVo.DiamondTime) + LS.Str("file_cs_NewCardBagModule_11");
		}
		else
		{
			if(!IsInvoking("RightCoolTime"))
			{
				InvokeRepeating("RightCoolTime",1,1);
			}

			labelDiamondfree.text = Util.Instance.GetTime((int)GlobalData.PlayerVo.DiamondTime) + LS.Str("file_cs_NewCardBagModule_11");
		}

	}

	/// <summary>
	/// Same countdown for the diamond draw. After it stops, UpdateRight runs again. With count
	/// &lt;= 0 and time &lt;= 0 the second branch there does not restart the timer, because it
	/// requires DiamondTime &gt; 0.
	/// </summary>
	void RightCoolTime()
	{
		GlobalData.PlayerVo.DiamondTime -= 1000;

		string s = Util.Instance.GetTime((int)GlobalData.PlayerVo.DiamondTime) + LS.Str("file_cs_NewCardBagModule_11");
		labelDiamondfree.text = s;
		if (GlobalData.PlayerVo.DiamondCount <= 0 || GlobalData.PlayerVo.DiamondTime <= 0)
		{
			if (IsInvoking("RightCoolTime"))
			{
				CancelInvoke("RightCoolTime");
			}
			
			UpdateRight();
		}
	}
	
	/// <summary>
	/// 抽卡牌返回
	/// </summary>
	/// <param name="data"></param>
	void UpdateAward(C2020_GC_PUB_DRINK data)
	{

        lblWineNum.text = GlobalData.ItemDataMng.GetItemNumByModelId(100089).ToString();
        WaitressTexture.Play(BarModelState.Idea3);
        cardIndex = 0;//默认第0个卡牌
        DisableButton();

        int returnNum = data.cardAddList.Length;
		switch (byteBuyType)
		{
			case 1:
                lblAwardTips.text = string.Format(LS.Str("card_buy_ten_tips"), returnNum);
                labelBtnAwardAgain.text = LS.Str("file_cs_NewCardBagModule_20");
				labelAwardCost.text = "x1";
				spriteAwardCost.spriteName = "icon-langmujiu";
				break;
			case 2:
				lblAwardTips.text = string.Format(LS.Str("card_buy_one_tips"), returnNum);
				break;
			case 3:
                lblAwardTips.text = string.Format(LS.Str("card_buy_ten_tips"), returnNum);
				labelBtnAwardAgain.text = LS.Str("file_cs_NewCardBagModule_24");
				labelAwardCost.text = "x10";
				spriteAwardCost.spriteName = "icon-langmujiu";
				break;
		}

        StartCoroutine(PlayRewardEffect());

        transAwardParent.SetActive(true);



		listAddItemCard[] arr = data.cardAddList;
		int length = arr.Length;
		// More than one card takes the chest path and waits in curList for a tap. A single card
		// goes straight to UpdateOneAward.
		if (1 < length)
		{
            curList = arr;
            TenPanel.gameObject.SetActive(false);

            PlayDaBaoXiangEffect();
		}
		else
			UpdateOneAward(arr);

	}
	/// <summary>
	/// 十连抽卡片显示
	/// </summary>
	void UpdateTenAward(object[] data)
	{
        transOneaward.SetActive(false);
        TenPanel.gameObject.SetActive(true);

		arrTempAwardObjs = data;

		int dlength = data.Length;
		
		if(listEntityTenAwardItems == null)
			listEntityTenAwardItems = new List<CardBagItem>();
		
		// Slot items are created on first use only, detected by Pos0 having no child, one per
		// entry of that first list. Later calls reuse them by the same indices.
		if(transTenAwardPos[0].transform.childCount < 1)
		{
			for (int i = 0, count = dlength; i < count; i++)
			{
				GameObject item = NGUITools.AddChild(listTransTenAward[i].gameObject, prefabAwardItemGo);
				item.gameObject.SetActive(true);
				item.name = i.ToString();
				
				item.transform.localScale = Vector3.zero;
	
				var script = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<CardBagItem>(item);
				script.Initialize();
				listEntityTenAwardItems.Add(script);
			}
		}
		
		// Example: in a 10-card list where entry 3 has type 1, entries 0 to 3 play with delays of
		// 0, 0.3, 0.6 and 0.9 s, and cardIndex becomes 4. The next call starts at entry 4 with a
		// delay of 0.
		for (int i = cardIndex, count = dlength;i < count;i++)
		{
			listAddItemCard temp = (listAddItemCard)data[i];

            listEntityTenAwardItems[i].UpdataInfo(data[i]);
            listEntityTenAwardItems[i].convertNum = temp.convertNum;
            bool isNew = temp._new == 1 ? true : false;
            listEntityTenAwardItems[i].PlayInfo(vector3StarPos - listTransTenAward[i].transform.localPosition, (i - cardIndex) * 0.3f, isNew, true);

            // Cards of type 1 or 2 end this pass. Later entries wait until the enlarged card is
            // dismissed.
            if (temp.type == 1 || temp.type == 2)
			{
				if(cardIndex < dlength)
				{
					cardIndex = i + 1;
				}
				break;
			}
		}
		
	}


	/// <summary>
	/// 直接单抽卡片显示
	/// </summary>
	/// <param name="data"></param>
	void UpdateOneAward(object[] data)
	{
        transOneaward.SetActive(true);
        TenPanel.gameObject.SetActive(false);

		curItem = (listAddItemCard)data[0];

		if(transOneaward.transform.childCount < 1)
		{
			GameObject item = NGUITools.AddChild(transOneaward.gameObject, prefabAwardItemGo);
            item.gameObject.SetActive(true);
            item.name = "0";
			entityOneAwardItem = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<CardBagItem>(item);
			entityOneAwardItem.Initialize();
            entityOneAwardItem.gameObject.SetActive(false);
		}
        var infoType = entityOneAwardItem.UpdataInfo(data[0]);
        // This branch waits for a tap on the card pack; EffectClick then calls OpenCard to show
        // the enlarged card.
        if (infoType == 1)     //卡碎片类型
        {
            PlayCardDropEffect();
        }
        else//类型不为卡碎片
        {
            var item = GlobalData.ItemDataMng.GetItemData(curItem.cardModelId);

            // Other types appear at once from vector3StarPos. After 0.1 s Effect_CKwupin is turned
            // off and on so it plays again, and after 0.5 s the mask returns to close the award.
            EndOfEffect(vector3StarPos);
            StartCoroutine(EffectEnd(0.1f, () => { Effect_CKwupin.gameObject.SetActive(false); Effect_CKwupin.gameObject.SetActive(true); }));
            StartCoroutine(EffectEnd(0.5f, () => { Mask.gameObject.SetActive(true); }));
        }
    }

    /// <summary>
    /// After 0.25 s it records the chest as CurEffect, enables the tap box and shakes the screen
    /// with strength 3; ShockScreen turns that into offsets of 4.5 and 15.
    /// </summary>
    void PlayDaBaoXiangEffect()
    {
        AudioManager.Play(AudioEnum.Pub_10118);
        AudioManager.Play(AudioEnum.Pub_10115);
        EffectBaoxiang.gameObject.SetActive(true);
        EffectBaoxiang.Play("Effect_CKbox");
        StartCoroutine(EffectEnd(0.25f, () =>
        {
            CurEffect = EffectBaoxiang;
            EffectClickBox.SetActive(true);

            ShockScreen(3f);
        }));
    }
    /// <summary>
    /// Same flow as the chest, but with the card-pack animator and a shake of strength 1, giving
    /// offsets of 1.5 and 5.
    /// </summary>
    void PlayCardDropEffect()
    {
        AudioManager.Play(AudioEnum.Pub_10118);
        AudioManager.Play(AudioEnum.Pub_10115);
        Effect.gameObject.SetActive(true);
        Effect.Play("Effect_CKkabao");
        StartCoroutine(EffectEnd(0.25f,() =>
        {
           CurEffect = Effect;
           EffectClickBox.SetActive(true);

            ShockScreen(1f);
        }));
    }

    /// <summary>
    /// Same flow with the EffectKahun animator and no screen shake. EffectClick finishes this path
    /// by calling EndOfEffect.
    /// </summary>
    void PlayCardSoulEffect()
    {
        EffectKahun.gameObject.SetActive(true);
        EffectKahun.Play("Effect_CKkadai");
        StartCoroutine(EffectEnd( 0.25f, () =>
        {
            CurEffect = EffectKahun;
            EffectClickBox.SetActive(true);
        }));
    }

    /// <summary>
    /// Shows the single award item moving in from v and clears the mail card list. It schedules
    /// EnableButton 0.4 s later and cancels any pending call first, so only one call runs.
    /// </summary>
    void EndOfEffect(Vector3 v)
    {
        
        entityOneAwardItem.gameObject.SetActive(true);
        entityOneAwardItem.PlayInfo(v, 0f, curItem._new == 0 ? false : true,false);
        GlobalData.PlayerVo.ClearMailCardVoList();
        if (IsInvoking("EnableButton"))
        {
            CancelInvoke("EnableButton");
        }

        Invoke("EnableButton", 0.4f);
    }

    /// <summary>
    /// Waits the given number of seconds and then runs the callback. Dispose stops it through
    /// StopAllCoroutines.
    /// </summary>
    IEnumerator EffectEnd(float length, Callback callback)
    {
        yield return new WaitForSeconds(length);

        callback();
        int after = this.transform.childCount;

    }

    /// <summary>
    /// Plays the open animation of whichever animator CurEffect holds. The callback waits the
    /// current state length plus a fixed extra: 2 s before OpenCard, 0.5 s before EndOfEffect, or
    /// 2.2 s before the ten-card layout. It clears isEffectClick only at the end.
    /// </summary>
    void EffectClick(GameObject go)
    {
        if (isEffectClick)
        {
            return;
        }
        isEffectClick = true;

        AudioManager.Play(AudioEnum.Pub_10116);
        if (CurEffect == Effect)
        {
            CurEffect.Play("Effect_CKkabaoopen");

            StartCoroutine(EffectEnd(CurEffect.GetCurrentAnimatorStateInfo(0).length + 2f, () =>
            {
                OpenCard();
                ChatModel.Instance.CG_CHAT_FIRE_NOTICE();

                EffectClickBox.SetActive(false);
                isEffectClick = false;
            }));
        }
        else if (CurEffect == EffectKahun)
        {
            CurEffect.Play("Effect_CKkadaiopen");

            StartCoroutine(EffectEnd(CurEffect.GetCurrentAnimatorStateInfo(0).length + 0.5f, () =>
            {
                EndOfEffect(new Vector3(0, 100f, 0));
                ChatModel.Instance.CG_CHAT_FIRE_NOTICE();

                EffectClickBox.SetActive(false);
                isEffectClick = false;
            }));
        }
        else if(CurEffect == EffectBaoxiang)
        {
            CurEffect.Play("Effect_CKboxopen");

            StartCoroutine(EffectEnd(CurEffect.GetCurrentAnimatorStateInfo(0).length + 2.2f, () =>
            {
                transAwardParent.gameObject.SetActive(true);
                UpdateTenAward(curList);

                ChatModel.Instance.CG_CHAT_FIRE_NOTICE();

                EffectClickBox.SetActive(false);
                isEffectClick = false;
            }));
        }
    }

    /// <summary>
    /// Opens the enlarged card for curItem through UpdateCard and hides the small item. It
    /// schedules EnableButton after 0.6 s, cancelling any earlier pending call.
    /// </summary>
    void OpenCard()
    {
        UpdateCard(curItem.cardModelId, curItem._new == 0 ? false : true, curItem.convertNum);

        entityOneAwardItem.gameObject.SetActive(false);
        GlobalData.PlayerVo.ClearMailCardVoList();
        if (IsInvoking("EnableButton"))
        {
            CancelInvoke("EnableButton");
        }

        Invoke("EnableButton", 0.6f);
    }

    /// <summary>
    /// Both award holders are created only on first use, so each is checked for null before every
    /// item is reset.
    /// </summary>
    void ResetAwards()
	{
		if(entityOneAwardItem != null)
		{
			entityOneAwardItem.Reset();
		}
		
		if(listEntityTenAwardItems != null)
		{
			for (int i = 0; i < listEntityTenAwardItems.Count;i++)
			{
				CardBagItem item = listEntityTenAwardItems[i];
				item.Reset();
			}
		}
	}

	/// <summary>
	/// 更新卡牌显示
	/// </summary>
	/// <param name="cardModelId"></param>
	/// <param name="convert"></param>
	/// <param name="convertNum"></param>
	void UpdateCard(object cardModelId, object convert, object convertNum)
	{
		boolOpenEffectOver = false;

		goCardPanel.gameObject.SetActive(true);
		PlayCardEffect();

		var cardData = GlobalData.PlayerVo.GetCardVoByModelId((int)cardModelId);

        if (cardData == null)
        {
            cardData = GlobalData.PlayerVo.GetMailCardVoByGuid((int)cardModelId);
        }
        else
        {

			// An owned card is displayed through a new CardVO with quality 1 and the star from its
			// fixed data, so the display changes made below act on this separate object.
			var cardVo = new CardVO();
			cardVo.CardModelId = cardData.CardModelId;
			cardVo.ConvertNum = cardData.ConvertNum;
			cardVo.CardQuality = 1;
			cardVo.CardStar = (short)cardData.FixedData.Star;

			cardVo.FixedData = cardData.FixedData;
			cardVo.CardAtrributeVo = cardData.CardAtrributeVo;
			cardData = cardVo;
        }


        // When convert is true, quality and star are raised to the fixed-data values only for
        // UpdateInfo and then restored, so the object keeps its own values afterwards.
        byte cq = (byte)cardData.CardQuality;
        short cs = (short)cardData.CardStar;
        if ((bool)convert)
        {
            cardData.CardQuality = (byte)cardData.FixedData.QualityLevel;
            cardData.CardStar = (short)cardData.FixedData.Star;
        }

        // Cards whose BackGroundImage is 1002 play Aduio_Open_YuanGu; all others play the normal
        // draw sound.
        AudioManager.Play(cardData.FixedData.BackGroundImage == 1002 ? AudioEnum.Aduio_Open_YuanGu : AudioEnum.Audio_Noraml_Pumping_Card);

		cardPrefabInfoManager.UpdateInfo(cardData, (int)1, 1);

        if ((bool)convert)
        {
            cardData.CardQuality = cq;
            cardData.CardStar = cs;
        }
		cardConvertItem.gameObject.SetActive(false);
        tpCardPrefab.gameObject.SetActive(true);
        tpCardPrefab.PlayForward();
        labelConvert.gameObject.SetActive(false);
        tsCardPrefab.ResetToBeginning();
        tsCardPrefab.PlayForward();

        tpCardPrefab.ResetToBeginning();
        // When the rotation tween ends, the idle effect starts. A converted card of type CARD goes
        // on to CardConvertEffect; any other card becomes dismissable at once.
        tpCardPrefab.SetOnFinished(() =>
        {

            PlayCardIdelEffect();

            if ((bool)convert && cardData.GetCardType() == CardDataType.CARD)
            {
                StartCoroutine(CardConvertEffect(cardData, convertNum));
                return;
            }

            boolOpenEffectOver = true;
        });
	}

    /// <summary>
    /// Waits 0.5 s, hides the card, plays the convert effect and waits another 1.3 s before the
    /// panel accepts a click. With the 1 s tween, that is about 2.8 s after UpdateCard starts.
    /// </summary>
    IEnumerator CardConvertEffect(CardVO cardData, object convertNum)
    {
        yield return new WaitForSeconds(0.5f);

        tpCardPrefab.gameObject.SetActive(false);
        PlayCardConvertEffect();

        yield return new WaitForSeconds(1.3f);

        boolOpenEffectOver = true;
        cardConvertItem.SetActive(true);

        SetComponent(cardData, convertNum);

        // The label is built from two localized parts with convertNum between them, using its
        // ToString value.
        labelConvert.text = LS.Str("file_cs_NewCardBagModule_27") + convertNum + LS.Str("file_cs_NewCardBagModule_28");
        labelConvert.gameObject.SetActive(true);

    }


    /// <summary>
    /// Fills the convert item: the count text, the icon from the card's item data, and a frame
    /// sprite chosen by the item quality.
    /// </summary>
    void SetComponent(CardVO cardVo, object num)
    {
        lblConvertNum.text = num.ToString();

        var itemData = GlobalData.ItemDataMng.GetItemData(cardVo.FixedData.CardItemId);
        SpriteProxy.SetSpriteProxy(spriteIcon, itemData.atlasType);
        spriteIcon.spriteName = itemData.icon.ToString();

        spriteFrame.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)itemData.quality, 11);

    }

	/// <summary>
	/// Unlocks everything DisableButton locked and shows the mask, which closes the award when
	/// clicked.
	/// </summary>
	void EnableButton()
	{
		btnExchange.isEnabled = true;
        btnBuyOne.isEnabled = true;
        btnBuyTen.isEnabled = true;
        btnGoldBuyOne.isEnabled = true;
        btnAwardAgain.gameObject.SetActive(true);
        btnAwardAgain.isEnabled = true;
        btnAwardBack.gameObject.SetActive(true);
        btnAwardBack.isEnabled = true;
        Mask.gameObject.SetActive(true);
    }

    /// <summary>
    /// Locks the buy and exchange buttons and hides the award buttons and the mask, so no new
    /// request or close can start during a reveal.
    /// </summary>
    void DisableButton()
	{
		btnExchange.isEnabled = false;
        btnBuyOne.isEnabled = false;
        btnBuyTen.isEnabled = false;
        btnGoldBuyOne.isEnabled = false;
        OneAwardBackClick.SetActive(false);
        btnAwardAgain.isEnabled = false;
        btnAwardAgain.gameObject.SetActive(false);
        btnAwardBack.isEnabled = false;
        btnAwardBack.gameObject.SetActive(false);
        Mask.gameObject.SetActive(false);
    }

    /// <summary>
    /// Waits 0.1 s, then creates the reward effect once under rewardGameobject, placed 43 units up,
    /// and activates it.
    /// </summary>
    IEnumerator PlayRewardEffect()
    {
        yield return new WaitForSeconds(0.1f);

        if (goRewardEffect == null)
        {
            goRewardEffect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_CKjiangli", rewardGameobject.gameObject);
            goRewardEffect.transform.localPosition = new Vector3(0, 43f, 0f);
            goRewardEffect.gameObject.SetActive(false);
        }
        goRewardEffect.gameObject.SetActive(true);
    }
    /// <summary>
    /// Destroys the effects instead of hiding them. The null-checked creators rebuild them if they
    /// are needed again.
    /// </summary>
    void CloseRewardEffect()
    {
        if (goRewardEffect != null)
        {
            NGUITools.Destroy(goRewardEffect);
        }
        if (exchangeEffectObj != null)
        {
            NGUITools.Destroy(exchangeEffectObj);
        }
        if (wineEffectObj != null)
        {
            NGUITools.Destroy(wineEffectObj);
        }
    }


    #region 特效

    /// <summary>
    /// 卡牌开启特效
    /// </summary>
    void PlayCardEffect()
    {
        if (goCardOpenEffect == null)
        {
            goCardOpenEffect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIKck0", goCardParent);
            goCardOpenEffect.gameObject.SetActive(false);
        }
        goCardOpenEffect.gameObject.SetActive(true);
    }

    void CloseCardEffect()
	{
		if(goCardOpenEffect != null)
		{
			goCardOpenEffect.gameObject.SetActive(false);
		}
	}

    /// <summary>
    /// 卡牌idel特效
    /// </summary>
    void PlayCardIdelEffect()
    {
        if (goCardIdelEffect == null)
        {
            goCardIdelEffect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIKck01", goCardParent);
            goCardIdelEffect.gameObject.SetActive(false);
        }
        goCardIdelEffect.gameObject.SetActive(true);
    }


    /// <summary>
    /// Created once and shown during CardConvertEffect. CloseCardIdelEffect hides it together with
    /// the idle effect.
    /// </summary>
    void PlayCardConvertEffect()
    {
        if (goCardConvertEffect == null)
        {
            goCardConvertEffect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIkpfj", goCardParent);
            goCardConvertEffect.gameObject.SetActive(false);
        }
        goCardConvertEffect.gameObject.SetActive(true);
    }

	/// <summary>
	/// Plays the close sound and hides the idle and convert effects when the enlarged card is
	/// dismissed.
	/// </summary>
	void CloseCardIdelEffect()
	{
        AudioManager.Play(AudioEnum.Audio_Close_Button_Click);

        if (goCardIdelEffect != null)
		{
			goCardIdelEffect.gameObject.SetActive(false);
		}
        if(goCardConvertEffect != null)
        {
            goCardConvertEffect.gameObject.SetActive(false);

        }

	}

	#endregion
	/// <summary>
	/// Refreshes the diamond total and the held count of item model 100089. It runs on Show and on
	/// the two events that report a change.
	/// </summary>
	void UpdateWineDiamondNum()
	{
		labelOwnDiamond.text = GlobalData.PlayerVo.diamond.ToString();
		lblWineNum.text = GlobalData.ItemDataMng.GetItemNumByModelId(100089).ToString();
	}

	/// <summary>
	/// On regaining focus, a click on the card panel is accepted even if the reveal sequence has
	/// not finished.
	/// </summary>
	void OnApplicationFocus(bool state)
	{
		if(state)
		{
			boolOpenEffectOver = true;
		}
	}

	/// <summary>
	/// A first value or a drop is shown directly. A rise counts up: with LastCupNum 5 and num 8 the
	/// label shows 6, 7 and 8. An equal value changes nothing.
	/// </summary>
	void UpdateCup(int num)
	{
		if(LastCupNum == -1 || num < LastCupNum)
		{
			LastCupNum = num;
			labelCup.text = num.ToString();
		}
		else if(num > LastCupNum)
		{
			PlayNumUpEffect(labelCup,num);
		}
	}
	
	void PlayNumUpEffect(UILabel label,int to)
	{
		StopCoroutine(NumUp(label,to));
		StartCoroutine(NumUp(label,to));
	}
	
	/// <summary>
	/// Adds one to LastCupNum every 0.01 s and shows it. On reaching the target it scales the label
	/// to 2 over 0.2 s and back to 1 over another 0.2 s.
	/// </summary>
	IEnumerator NumUp(UILabel label,int to)
	{
		while(LastCupNum <= to)
		{
			yield return new WaitForSeconds(0.01f);
			if(label == null)
			{
				StopCoroutine(NumUp(label,to));
				break;
			}
			label.text = (++LastCupNum).ToString();
			if(LastCupNum == to)
			{
				TweenScale.Begin(label.gameObject,0.2f,Vector3.one * 2).SetOnFinished(() =>
				{
					TweenScale.Begin(label.gameObject,0.2f,Vector3.one);
				});
				StopCoroutine(NumUp(label,to));
				break;
			}
		}
	}

	/// <summary>
	/// Scales a base shake by x on both axes: x = 1 gives offsets of 1.5 and 5, x = 3 gives 4.5 and
	/// 15. The duration stays 0.45.
	/// </summary>
	void ShockScreen(float x = 1)
    {
        ShockCameraParam param = new ShockCameraParam();

        param.x = 1.5f * x;
        param.y = 5f * x;
        param.last = 0.45f;
        param.mode = (int)ShockCamera.ShockMode.XY;

        Shock.OnShockScreen(param);
    }
}

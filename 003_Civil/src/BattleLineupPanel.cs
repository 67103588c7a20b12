/*
 * Runs a battle lineup screen with three parts: a grid of twelve lineup slots, scrollable card
 * libraries for troop, skill and mercenary cards, and a header for the selected strategos. Where
 * the strategos and cards come from depends on GameCommonValue.Battle. OnEnable handles ordinary
 * battles, while city-fight and fair-play screens are filled through SetPanelInCityWarSiege or
 * SetPanelInFairPlaying. User actions set a wait flag and store the card control involved. The
 * next embattle-update event registered with Messenger reads these flags, plays the equip or
 * unequip animation, and then redraws the slots and libraries. SetLineupRule limits which cards
 * may go into the lineup, and every library list puts those cards last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Civil.Const;
using Civil.Data.Card;
using Civil.Data.Strategos;

/// <summary>
/// Initialize must run before any handler, because the handlers use the slot list, the buttons and
/// the Messenger listeners it creates. Dispose removes the same listeners.
/// </summary>
public class BattleLineupPanel : JallavanDialogBase {
	private GameObject backBtn;

	private GameObject transformCollider; //UI界面卡牌拖拽时 是否屏蔽掉其他界面

	//开辟弹出界面
	private GameObject cardInfoPanel;
	private Transform effectPanel;
	private Transform cardPosition;

	//卡牌类型prefab
	private GameObject containerCardTypePrefab;
	private GameObject buttonCardAll;
	private GameObject buttonCardTroop; //骑射库
	private GameObject buttonCardSkill; //技巧库
	private GameObject buttonCardMercenary; //佣兵库
	private GameObject spriteHintTroop;
	private GameObject spriteHintSkill;
	private GameObject spriteHintMercenary; //佣兵红点
	private UIScrollView cardScrollView;
	private UIToggle toggleCardAll;

	//lineup列表
	private GameObject lineupCardGrid; //卡牌的grid容器
	private GameObject lineupCardPrefab; //卡牌实例化的prefab

	//button
	private GameObject buttonConfirm;
	private GameObject buttonClearAll;
	private GameObject buttonEnterBattle;
	private GameObject buttonChangeStrategos;

	private UISprite spriteStrategosIcon;
	private UILabel labelStrategosName;
	private UILabel labelStrategosPower;

	private StrategosItemVO curStrategos;

	/// <summary>
	/// Size of the lineup grid. The slot loop, UpdateLineupCard, OneKeyCancel,
	/// GetLineupCardPosition and UpdateEmbattle all index lineupCardList from 0 up to this count.
	/// </summary>
	private static int cardLineupCount = 12; //当前布阵一列卡牌有12个

	private CardPrefabInfoManager cardInfo;

	private BattleLineupEquipedCardControl unequipControl;

	private BattleLineupCardControl equipControl;

	private BattleLineupCardControl rentMercenary;

	private GameObject containerTroop; //全部-骑射库容器
	private GameObject containerSkill;
	private GameObject containerMercenary;

	private BattleLineupContainerControl containerTroopControl;
	private BattleLineupContainerControl containerMercenaryControl;
	private BattleLineupContainerControl containerSkillControl;

	//左侧已经装备卡牌列表
	private List<BattleLineupEquipedCardControl> lineupCardList;
	/// <summary>
	/// Working list of twelve entries, with null for an empty slot, that is sent with embattle
	/// updates. In fair play it can be the same list object as the embattle's curCardList; see
	/// SetFairPlayingEmabattleInfo and OneKeyCancel.
	/// </summary>
	private List<CardVO> cardVOList = new List<CardVO>();

	public string DisableTroopTips { get; private set; }

	/// <summary>
	/// Set by OnStratEquipCard. The next embattle-update event clears it and runs the equip
	/// animation for equipControl.
	/// </summary>
	public bool waitEquip = false; //监听

	private bool waitUnEquipAll = false;
	private bool waitUnEquip = false;
	private bool waitUpdateStrategos = false;
	private bool isFirst;

	private bool isCityFight = false; //判断是否为城池战

	/// <summary>
	/// Mercenaries can be used in only three battle types. This value controls whether the
	/// mercenary tab is shown and whether the gang mercenary list is requested.
	/// </summary>
	private bool CanUseMercenary {
		get {
			return (GameCommonValue.Battle == BattleType.MILITARY_SCIENCE //武道会
				|| GameCommonValue.Battle == BattleType.COMMERCE_SCIENCE //商道会
				|| GameCommonValue.Battle == BattleType.XUELON); //学论会
		}
	}

	/// <summary>
	/// Slot index found by GetLineupCardPosition. The equip animation's completion callback uses it
	/// to play the add effect on that slot.
	/// </summary>
	int currentIndex = 0;
	/// <summary>
	/// Remembers which library tab is open, so UnEquipCardAction can reopen it after rebuilding the
	/// lists. CARD_NULL means the "all" tab.
	/// </summary>
	CardDataType currentCardType;
	/// <summary>
	/// Strategos choices passed to StrategosSelectPanel. An empty list is passed as null.
	/// </summary>
	List<object> showStrategosList = new List<object>();
	/// <summary>
	/// A null or empty array allows every troop type; see IsDisableTroopType.
	/// </summary>
	private int[] canLineupTroopTypes = null; //可以上阵的兵种
	private int minProvision = 0; // 消耗可上阵的兵力要求最小值
	private int maxProvision = 100; // 消耗可上阵的兵力要求最大值

	#region 系统接口

	/// <summary>
	/// Builds the fixed twelve slots once, wires the buttons and registers the Messenger listeners.
	/// The slots exist before any data arrives, so UpdateLineupCard can fill them later.
	/// </summary>
	protected override void Initialize() {
		base.Initialize();

		backBtn = Find("Button_Back") as GameObject;
		transformCollider = Find("Collider") as GameObject;
		lineupCardPrefab = Find("LineupCardItem") as GameObject;
		lineupCardGrid = Find("LineupCardList") as GameObject; //容器

		//左侧已备战卡牌列表   
		lineupCardList = new List<BattleLineupEquipedCardControl>();
		// Slot indices start at 1 here. OnDragDropCard and the other methods index lineupCardList
		// from 0.
		for (int i = 1; i <= cardLineupCount; i++) {
			GameObject card = NGUITools.AddChild(lineupCardGrid.gameObject, lineupCardPrefab);
			card.SetActive(true);
			// Places the slots in two rows of six, 100 units apart. For example, i=1 gives
			// (-250,-150), i=6 gives (250,-150) and i=7 gives (-250,-250).
			card.transform.localPosition = new Vector3((i - 1) % 6 * 100 - 250, (i - 1) / 6 * -100 - 150);

			GameDragDropItem dragItem = card.AddComponent<GameDragDropItem>();
			dragItem.ParControl = this;
			// cloneOnDrag makes the drag use a copy, so the slot's own object stays in the grid
			// while the card is dropped elsewhere.
			dragItem.cloneOnDrag = true;

			BattleLineupEquipedCardControl script = SingletonMono<ScriptManager>.Instance.LoadScriptBehaviour<BattleLineupEquipedCardControl>(card);
			script.SetIndex(i, dragItem, this);
			script.ShowLock();
			lineupCardList.Add(script);
		}

		buttonConfirm = Find("Button_Confirm") as GameObject;
		buttonClearAll = Find("Button_Clear") as GameObject;
		buttonEnterBattle = Find("Button_Enter") as GameObject;
		buttonChangeStrategos = Find("Button_Change") as GameObject;

		spriteStrategosIcon = Find("Sprite_StrategosIcon") as UISprite;
		labelStrategosName = Find("Label_Name") as UILabel;
		labelStrategosPower = Find("Label_Power") as UILabel;

		cardInfoPanel = Find("Panel_CardInfo") as GameObject;
		GameObject card_info = Find("CardPrefab") as GameObject;
		cardInfo = card_info.GetComponent<CardPrefabInfoManager>();

		cardScrollView = Find("CustomList") as UIScrollView;
		containerCardTypePrefab = Find("Container_Card") as GameObject;

		buttonCardAll = Find("Button_All") as GameObject;
		buttonCardTroop = Find("Button_Troop") as GameObject;
		buttonCardSkill = Find("Button_Skill") as GameObject;
		buttonCardMercenary = Find("Button_Mercenary") as GameObject;

		spriteHintTroop = Find("Sprite_Hint_Troop") as GameObject;
		spriteHintSkill = Find("Sprite_Hint_Skill") as GameObject;
		spriteHintMercenary = Find("Sprite_Hint_Mercenary") as GameObject;

		toggleCardAll = buttonCardAll.GetComponent<UIToggle>();

		effectPanel = (Find("EffectPanel") as GameObject).transform;
		cardPosition = (Find("CardPosition") as GameObject).transform;

		// The confirm button starts hidden and the enter-battle button shown. OnEnable swaps them
		// for city fights.
		buttonConfirm.SetActive(false);
		buttonEnterBattle.SetActive(true);

		NGUITools.SetActive(cardInfoPanel, false);
		NGUITools.SetActive(containerCardTypePrefab, false);
		NGUITools.SetActive(effectPanel.gameObject, false);
		//Label
		(Find("Label_Title") as UILabel).text = LS.Str("battlelineup_title");
		(Find("Label_BehaviourTip") as UILabel).text = LS.Str("battlelineup_long_on");
		(Find("Label_PowerTip0") as UILabel).text = LS.Str("battlelineup_socre");
		(Find("ClearLabel") as UILabel).text = LS.Str("battlelineup_a_key_quit");
		(Find("ButtonTroopLabel") as UILabel).text = LS.Str("battlelineup_type_army");
		(Find("ButtonAllLabel") as UILabel).text = LS.Str("battlelineup_card_all");
		(Find("ButtonSkillLabel") as UILabel).text = LS.Str("battlelineup_type_magic");
		(Find("ButtonMercenaryLabel") as UILabel).text = LS.Str("battlelineup_type_mercenary");
		(Find("LabelConfirm") as UILabel).text = LS.Str("gang_certain");

		UIEventListener.Get(buttonCardAll).onClick = OnClickAll;
		UIEventListener.Get(buttonCardTroop).onClick = OnClickTroop;
		UIEventListener.Get(buttonCardSkill).onClick = OnClickSkill;
		UIEventListener.Get(buttonCardMercenary).onClick = OnClickMercenary;

		UIEventListener.Get(buttonClearAll).onClick = OnClickClearAll;
		UIEventListener.Get(buttonEnterBattle).onClick = OnClickEnterBattle;
		UIEventListener.Get(buttonChangeStrategos).onClick = OnClickChangeStrategos;
		UIEventListener.Get(backBtn).onClick = OnClickBack;
		UIEventListener.Get(buttonConfirm).onClick = OnClickBack;

		// Both embattle-update events go to the same handler. Fair play has its own handler, which
		// builds its library from the fair-play embattle's cards.
		Messenger.AddListener(StrategosModuleEvent.STRATEGOS_EMBATTLE_UPDATE.ToString(), GC_EMBATTLE_UPDATE);
		Messenger.AddListener(CitySystemModuleEvent.CITY_EMBATTLE_UPDATE.ToString(), GC_EMBATTLE_UPDATE);
		Messenger.AddListener(FairPlayingEvent.CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO.ToString(), GC_EMBATTLE_UPDATE_FAIR_PLAY);

		Messenger.AddListener(CitySystemModuleEvent.CITY_GET_EMBATTLE_INFO.ToString(), GC_GET_EMBATTLE_INFO);
		Messenger.AddListener(CityWarEvent.CITY_WAR_UPDATE_VITALITY.ToString(), UpdateCardVitality);

		Messenger.AddListener(BattleLineupEvent.SELECT_STRATEGOS.ToString(), OnUpdateStrategos);
		Messenger.AddListenerProtocol(Protocal.PT_CITY_FIGHT_LINE_UP_NUMBER.ToString(), SetStrategosPower);

		//佣兵监听
		Messenger.AddListener(GangEvent.GC_GANG_ALL_MERCENARY.ToString(), UpdateMercenaryList);
		//佣兵雇佣监听
		Messenger.AddListener(GangEvent.GC_GANG_RENT_MERCENARY.ToString(), GC_GANG_RENT_MERCENARY);
		Messenger.AddListener(CardEvent.CARD_MERCENARY_RED.ToString(), UpdateTabSpriteHint);
	}

	/// <summary>
	/// Dispose must remove each listener added in Initialize. Otherwise a disposed panel would
	/// still receive these events.
	/// </summary>
	protected override void Dispose() {
		base.Dispose();

		Messenger.RemoveListener(StrategosModuleEvent.STRATEGOS_EMBATTLE_UPDATE.ToString(), GC_EMBATTLE_UPDATE);
		Messenger.RemoveListener(CitySystemModuleEvent.CITY_EMBATTLE_UPDATE.ToString(), GC_EMBATTLE_UPDATE);
		Messenger.RemoveListener(FairPlayingEvent.CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO.ToString(), GC_EMBATTLE_UPDATE_FAIR_PLAY);

		Messenger.RemoveListener(CitySystemModuleEvent.CITY_GET_EMBATTLE_INFO.ToString(), GC_GET_EMBATTLE_INFO);
		Messenger.RemoveListener(BattleLineupEvent.SELECT_STRATEGOS.ToString(), OnUpdateStrategos);
		Messenger.RemoveListenerProtocol(Protocal.PT_CITY_FIGHT_LINE_UP_NUMBER.ToString(), SetStrategosPower);

		//佣兵监听
		Messenger.RemoveListener(GangEvent.GC_GANG_ALL_MERCENARY.ToString(), UpdateMercenaryList);
		//佣兵雇佣监听
		Messenger.RemoveListener(GangEvent.GC_GANG_RENT_MERCENARY.ToString(), GC_GANG_RENT_MERCENARY);
		Messenger.RemoveListener(CardEvent.CARD_MERCENARY_RED.ToString(), UpdateTabSpriteHint);
		Messenger.RemoveListener(CityWarEvent.CITY_WAR_UPDATE_VITALITY.ToString(), UpdateCardVitality);
	}

	/// <summary>
	/// Runs every time the panel is shown. It resets isFirst, so the first embattle event
	/// afterwards rebuilds the libraries instead of only refreshing them.
	/// </summary>
	protected override void OnEnable() {
		base.OnEnable();
		AudioManager.Play(AudioEnum.Audio_Popup_Window);

		// Asks for the gang's mercenaries only when the player has a gang and the battle type
		// allows mercenaries. The result arrives through UpdateMercenaryList.
		if (GlobalData.GangDataMng.HasGang() && CanUseMercenary) {
			GangController.Instance.CG_GANG_GET_ALL_MERCENARY();
		}
		if (GameCommonValue.Battle == BattleType.BATTLE_CITY_FIGHT) {
			buttonConfirm.SetActive(true);
			buttonEnterBattle.SetActive(false);
		}
		buttonCardMercenary.gameObject.SetActive(CanUseMercenary);

		isCityFight = GameCommonValue.Battle == BattleType.BATTLE_CITY_FIGHT; //判断战斗类型
		// Tells other code that the current screen is a city war; the original comment adds that
		// the personal lineup screen hides enhancements.
		GameCommonValue.IsInCityWar = isCityFight; //个人布阵界面不显示增强
		toggleCardAll.value = true;
		isFirst = true;
		// City-fight and fair-play panels get no request here. Their owners must call
		// SetPanelInCityWarSiege or SetPanelInFairPlaying. Every other battle type starts from the
		// main strategos.
		switch (GameCommonValue.Battle) {
		case BattleType.BATTLE_CITY_FIGHT:
		case BattleType.BATTLE_FAIR_PLAY:
			//城池调配和比武大会所有调配在SetPanelInFairPlaying , SetPanelInCityWarSiege 两个函数
			break;
		default:
			SetGlobalCurrentStrategos(GlobalData.Strategosvo.MainStrategos);
			BattleLineDataModel.Instance.CG_EMBATTLE_FIGHT((int)GameCommonValue.Battle);
			break;
		}
	}

	/// <summary>
	/// Shows a red-dot hint on the troop or skill tab when at least one acquired card of that type
	/// has CardRedHot equal to 1. In fair play the cards are checked from the current embattle, and
	/// in other battles from the player's collection.
	/// </summary>
	public void UpdateTabSpriteHint() {
		if (GameCommonValue.Battle == BattleType.BATTLE_FAIR_PLAY) {
			NGUITools.SetActive(spriteHintTroop, GetRedTroopCardList(GlobalData.FairPlayingManager.GetCurEmbattle().cardsList).Count > 0);
			NGUITools.SetActive(spriteHintSkill, GetRedSkillCardList(GlobalData.FairPlayingManager.GetCurEmbattle().cardsList).Count > 0);
		} else {
			NGUITools.SetActive(spriteHintTroop, GetRedTroopCardList(GlobalData.PlayerVo.GetCardsList()).Count > 0);
			NGUITools.SetActive(spriteHintSkill, GetRedSkillCardList(GlobalData.PlayerVo.GetCardsList()).Count > 0);
		}
		NGUITools.SetActive(spriteHintMercenary, GlobalData.GangDataMng.gangMercenaryMark);
	}

	/// <summary>
	/// Stores the strategos both in GlobalData and in curStrategos. SetStrategosPower reads the
	/// global value, while the other methods read the field.
	/// </summary>
	private void SetGlobalCurrentStrategos(int showStrategosId)   //处理 当前被选中的武将
    {
		GlobalData.Strategosvo.CurrentStrategos = GlobalData.Strategosvo.GetStrategosById(showStrategosId);
		curStrategos = GlobalData.Strategosvo.CurrentStrategos;
	}

	/// <summary>
	/// Reloads curStrategos from its source for the battle type. The equip and unequip paths call
	/// this first, because the selected strategos may have changed since the last event.
	/// </summary>
	private void SetCurStrategs() {
		if (GameCommonValue.Battle == BattleType.BATTLE_FAIR_PLAY) {
			curStrategos = GlobalData.FairPlayingManager.GetCurEmbattle().curStrategos;
		} else {
			curStrategos = GlobalData.Strategosvo.CurrentStrategos;
		}
	}

	/// <summary>
	/// Builds the non-fair-play libraries. It runs after the first embattle event and after a
	/// strategos change, and ends by reapplying the "all" tab and the lineup slots.
	/// </summary>
	private void InitCurrentStrategos()
	{
		SetPanelStrategosData();

		// The template container is switched on while the copies are made and switched off again
		// afterwards, so the template itself is never shown.
		NGUITools.SetActive(containerCardTypePrefab, true);

		AddContainerCard(ref containerTroop, ref containerTroopControl, GetTroopCardList(GlobalData.PlayerVo.GetCardsList()), LineupCardType.TROOP);
		AddContainerCard(ref containerSkill, ref containerSkillControl, GetSkillCardList(GlobalData.PlayerVo.GetCardsList()), LineupCardType.SKILL);
		// Stacks the skill container under the troop container, overlapping by 30 units. For
		// example, a troop container at y=0 with height 400 puts the skill container at y=-370.
		containerSkill.transform.localPosition = containerTroop.transform.localPosition - new Vector3(0, containerTroopControl.ContainerHeight - 30);

		// The mercenary container is active while its list is set and its height is read, then
		// hidden. The "all" tab never shows mercenaries.
		NGUITools.SetActive(containerMercenary, true);
		AddContainerCard(ref containerMercenary, ref containerMercenaryControl, GetMercenaryCardList(GlobalData.GangDataMng.GetGangAllMercenanryList()), LineupCardType.MERCENARY);
		containerMercenary.transform.localPosition = containerSkill.transform.localPosition - new Vector3(0, containerMercenaryControl.ContainerHeight - 30);

		NGUITools.SetActive(containerCardTypePrefab, false);
		NGUITools.SetActive(containerMercenary, false);

		UpdateTabSpriteHint();

		//这里的 ResetPosition 会导致在容器父物体被SetActive(false)的情况下UIGrid不会 重新排版，从而导致子物体位置出错
		cardScrollView.UpdatePosition();

		// Passing null marks the call as not coming from a button click.
		OnClickAll(null);

		UpdateLineupCard();
	}

	/// <summary>
	/// Each OrderBy call re-sorts the whole sequence, and LINQ sorting is stable. The last key
	/// therefore decides first: quality descending, then star descending, then model id ascending.
	/// For example, cards with quality and star (2,5), (3,1) and (3,4) come out as (3,4), (3,1),
	/// (2,5).
	/// </summary>
	private List<CardVO> GetMercenaryCardList(List<CardVO> cardsList)
	{
		var list = (cardsList
			.OrderBy(i => i.CardModelId)
			.OrderByDescending(i => i.CardStar)
			.OrderByDescending(i => i.CardQuality)
			).ToList();
		// Unlike the troop and skill lists, mercenaries are not filtered by type or by
		// CardAcquire; the whole list is sorted.
		return SortByDisableTroopType(list);
	}

	private List<CardVO> GetSkillCardList(List<CardVO> cardsList)
	{
		var list = (cardsList.Where(i => i.GetCardType() == CardDataType.CARD_SKILL && i.CardAcquire == 1) //类型为技巧卡
				.OrderBy(i => i.CardModelId)
				.OrderByDescending(i => i.CardStar)
				.OrderByDescending(i => i.CardQuality)
				).ToList();
		return SortByDisableTroopType(list);
	}

	/// <summary>
	/// Unsorted list used only for its count by UpdateTabSpriteHint. It matches GetSkillCardList
	/// and also requires CardRedHot == 1.
	/// </summary>
	private List<CardVO> GetRedSkillCardList(List<CardVO> cardsList)
	{
		var list = (cardsList.Where(i => i.GetCardType() == CardDataType.CARD_SKILL && i.CardAcquire == 1 && i.CardRedHot == 1) //类型为技巧卡
		).ToList();
		return SortByDisableTroopType(list);
	}

	private List<CardVO> GetTroopCardList(List<CardVO> cardsList)
	{
		var list = (cardsList.Where(i => i.GetCardType() == CardDataType.CARD_TROOP && i.CardAcquire == 1) //类型为骑射卡
				.OrderBy(i => i.CardModelId)
				.OrderByDescending(i => i.CardStar)
				.OrderByDescending(i => i.CardQuality)
				).ToList();

		return SortByDisableTroopType(list);
	}

	private List<CardVO> GetRedTroopCardList(List<CardVO> cardsList)
	{
		var list = (cardsList.Where(i => i.GetCardType() == CardDataType.CARD_TROOP && i.CardAcquire == 1 && i.CardRedHot == 1) //类型为骑射卡
		).ToList();
		return SortByDisableTroopType(list);
	}

	/// <summary>
	/// The container and control are passed by ref, so the first call creates them into the
	/// caller's field and later calls only set a new list on the same objects.
	/// </summary>
	private void AddContainerCard(ref GameObject container, ref BattleLineupContainerControl containerControl, List<CardVO> list, LineupCardType type)
	{
		container = container ?? NGUITools.AddChild(cardScrollView.gameObject, containerCardTypePrefab);
		containerControl = containerControl ?? NGUITools.AddMissingComponent<BattleLineupContainerControl>(container);
		containerControl.ParControl = this;
		// SetList runs as a coroutine, so the cards may not be laid out when this method returns.
		StartCoroutine(containerControl.SetList(list, lineupCardPrefab, type));
	}

	/// <summary>
	/// Fills the twelve slots from the strategos or embattle for the current battle type. It also
	/// refreshes the power label first.
	/// </summary>
	private void UpdateLineupCard()
	{
		SetStrategosPower(null);
		List<object> cardList = new List<object>();
		switch (GameCommonValue.Battle) {
		case BattleType.BATTLE_CITY_FIGHT:
			cardList = curStrategos.GetHoldCardList();
			break;
		case BattleType.BATTLE_FAIR_PLAY:
			cardList = GlobalData.FairPlayingManager.GetCurEmbattle().curCardList.Select(x => (object)x).ToList();
			break;
		default:
			cardList = curStrategos.GetCardList();
			break;
		}

		// If the source has fewer than twelve entries, the slots are left as they were. Empty
		// positions are expected to be null entries, not missing ones.
		if (cardList.Count < cardLineupCount)
			return;

		for (int i = 0; i < cardLineupCount; i++) //设定当前布阵卡牌
		{
			lineupCardList[i].SetData(cardList[i]);
		}
	}

	//设置战力,选将界面和选卡界面都要调用
	private void SetStrategosPower(System.Object val)
	{
		// The power label falls back to 0 when there is no strategos.
		int value = 0;
		StrategosItemVO strategos = GlobalData.Strategosvo.CurrentStrategos;
		// In fair play the strategos comes from curStrategos, which SetCurStrategs fills from the
		// embattle, not from the global current strategos.
		if (GameCommonValue.Battle == BattleType.BATTLE_FAIR_PLAY) {
			strategos = curStrategos;
		}
		if (strategos != null) {
			switch (GameCommonValue.Battle) {
			case BattleType.BATTLE_CITY_FIGHT:
				value = strategos.HoldSword;
				break;
			case BattleType.BATTLE_FAIR_PLAY:
				value = curStrategos.Sword;
				break;
			default:
				// In ordinary battles the larger of the two values is shown. For example,
				// SwordCount 1200 and Sword 1000 display 1200.
				value = strategos.SwordCount > strategos.Sword ? strategos.SwordCount : strategos.Sword;
				break;
			}
		}
		labelStrategosPower.text = value.ToString();
	}

	private void OnClickChangeStrategos(GameObject go) {
		AudioManager.Play(AudioEnum.Audio_Tips_Window);
		var strategosPanel = (StrategosSelectPanel)WindowStack.Instance.OpenWindow(WindowResId.StrategosSelectPanel, this, false);
		// An empty list is passed as null to InitStrategosList, which is left to choose its own
		// list.
		strategosPanel.InitStrategosList(showStrategosList.Count > 0 ? showStrategosList : null);
	}

	/// <summary>
	/// Entering a battle needs at least one lineup card and a start callback. The card list is
	/// copied to WarSceneLoader before the callback runs.
	/// </summary>
	private void OnClickEnterBattle(GameObject go) {
		if (!HasLineupCard())
			return;

		if (GlobalData.StartFightFun == null)
			return;

		// OnHideView closes the panel before the fight starts.
		OnHideView();
		GameCommonValue.CanOpenRechargeGift = false;
		SetWarSceneCardList();
		GlobalData.StartFightFun();
	}

	/// <summary>
	/// Reads the card count from the source used by the current battle type. A count of zero or
	/// less shows an error tooltip and blocks entry.
	/// </summary>
	private bool HasLineupCard()
	{
		int count = 0;
		switch (GameCommonValue.Battle) {
		case BattleType.BATTLE_CITY_FIGHT:
			count = curStrategos.HoldCardsNumber;
			break;
		case BattleType.BATTLE_FAIR_PLAY:
			count = GlobalData.FairPlayingManager.GetCurEmbattle().lineupCardCount;
			break;
		default:
			count = curStrategos.CardsNumber;
			break;
		}
		if (count <= 0) {
			//提示
			ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_BattleLineupModule_0"));
			return false;
		} else
			return true;
	}
	private void SetWarSceneCardList()
	{
		switch (GameCommonValue.Battle) {
		case BattleType.BATTLE_CITY_FIGHT:
			WarSceneLoader.CardList = curStrategos.GetHoldCardList();
			break;
		case BattleType.BATTLE_FAIR_PLAY:
			WarSceneLoader.CardList = GlobalData.FairPlayingManager.GetCurEmbattle().curCardList.Select(x => (object)x).ToList();
			break;
		default:
			WarSceneLoader.CardList = curStrategos.GetCardList();
			break;
		}
	}
	/// <summary>
	/// Resets BattleCardCount to -1 and removes any leftover animation copies under effectPanel
	/// before closing.
	/// </summary>
	private void OnHideView() {
		GameCommonValue.BattleCardCount = -1;
		Util.Instance.DeleteAllChildren(effectPanel);
		Close();
	}

	/// <summary>
	/// The lineup is cleared only when the player confirms the two-button dialog, which calls
	/// OneKeyCancel.
	/// </summary>
	private void OnClickClearAll(GameObject go) {
		ApplicationGlobal.alert.Alert.ShowTwoButtonWin(LS.Str("battlelineup_confirm"), OneKeyCancel, LS.Str("battlelineup_a_key_quit"));
	}

	/// <summary>
	/// Sends a lineup of twelve nulls. waitUnEquipAll makes the next update event rebuild the
	/// libraries and slots through UnEquipAllCard.
	/// </summary>
	private void OneKeyCancel() {
		cardVOList.Clear();
		for (int i = 0; i < cardLineupCount; i++) {
			if (lineupCardList[i].Cardvo != null) {
				// The cancel effect plays only on slots that held a card. Every position still
				// gets a null entry.
				lineupCardList[i].ShowCancelEffect();
			}
			cardVOList.Add(null);
		}

		waitUnEquipAll = true;
		switch (GameCommonValue.Battle) {
		case BattleType.BATTLE_CITY_FIGHT:
			BattleLineDataModel.Instance.ClearEmbattleWithoutMercenary(curStrategos.StrategosId);
			break;
		case BattleType.BATTLE_FAIR_PLAY:
			// After this, the embattle's curCardList and cardVOList are the same list object.
			GlobalData.FairPlayingManager.GetCurEmbattle().curCardList = cardVOList;
			FairPlayingController.Instance.CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO();
			break;
		default:
			BattleLineDataModel.Instance.CG_EMBATTLE_UPDATE(curStrategos.StrategosId,
				(int)GameCommonValue.Battle, cardVOList);
			break;
		}
	}

	/// <summary>
	/// go is null when the tab is reopened from code. In that case no mercenary-mark request is
	/// sent.
	/// </summary>
	private void OnClickMercenary(GameObject go) {
		if (go != null)
			GangController.Instance.CG_GANG_MERCENARY_MARK();
		currentCardType = CardDataType.CARD_MERCENARY;

		UpdateCurrentButton(containerMercenary.gameObject, buttonCardMercenary);
	}

	private void OnClickSkill(GameObject go) {
		currentCardType = CardDataType.CARD_SKILL;
		UpdateCurrentButton(containerSkill.gameObject, buttonCardSkill);
	}

	private void OnClickTroop(GameObject go) {
		currentCardType = CardDataType.CARD_TROOP;
		UpdateCurrentButton(containerTroop.gameObject, buttonCardTroop);
	}

	/// <summary>
	/// The "all" tab shows troop and skill cards but never mercenaries. ResetPosition scrolls the
	/// view back to its start.
	/// </summary>
	private void OnClickAll(GameObject go) {
		currentCardType = CardDataType.CARD_NULL;
		containerTroop.gameObject.SetActive(true);
		containerSkill.gameObject.SetActive(true);
		containerMercenary.gameObject.SetActive(false);

		cardScrollView.ResetPosition();
	}

	/// <summary>
	/// Hides all three containers and then shows only the chosen one. curButton is not used.
	/// </summary>
	private void UpdateCurrentButton(GameObject go, GameObject curButton) {
		containerTroop.gameObject.SetActive(false);
		containerSkill.gameObject.SetActive(false);
		containerMercenary.gameObject.SetActive(false);
		go.gameObject.SetActive(true);

		cardScrollView.ResetPosition();
	}

	/// <summary>
	/// A null card leaves the info panel unchanged, even when asked to hide it.
	/// </summary>
	public void OnShowCard(CardVO card, bool isShow) {
		if (card == null)
			return;
		NGUITools.SetActive(cardInfoPanel.gameObject, isShow);
		if (isShow) {
			cardInfo.UpdateInfo(card, 1, 2);
		}
	}

	//编辑武将备战失败
	public void OnGCEmbattleUpdateWrong() {
		// Clears every pending flag, so the next update event neither animates nor runs the
		// unequip coroutines.
		waitEquip = false;
		waitUnEquip = false;
		waitUnEquipAll = false;
	}

	/// <summary>
	/// Handles city embattle info. The first event after OnEnable builds the libraries, and later
	/// events only refresh the three lists.
	/// </summary>
	private void GC_GET_EMBATTLE_INFO() {
		UpdateLineupCard();
		if (isFirst) {
			InitView();
		} else {
			containerTroopControl.UpdateList(LineupCardType.TROOP);
			containerSkillControl.UpdateList(LineupCardType.SKILL);
			containerMercenaryControl.UpdateList(LineupCardType.MERCENARY);

		}
	}

	/// <summary>
	/// Embattle-update handler for non-fair-play battles. waitEquip is cleared at once, but the
	/// unequip flags stay set until their coroutines finish 0.25 seconds later.
	/// </summary>
	private void GC_EMBATTLE_UPDATE() {
		if (waitEquip) {
			waitEquip = false;
			EquipCard(equipControl);
		}
		if (waitUnEquip) {
			StartCoroutine(UnEquipCard(unequipControl));
		}
		if (waitUnEquipAll) {
			StartCoroutine(UnEquipAllCard());
		}
		// The first-time build happens only when no action is pending. If an unequip is still
		// running, isFirst stays true for a later event.
		if (!waitEquip && !waitUnEquip && !waitUnEquipAll && isFirst)	  //第一次进入布阵界面先加载自定义阵容
		{
			InitView();
		} else if (waitUpdateStrategos) {
			waitUpdateStrategos = false;
			InitCurrentStrategos();
		}
	}

	/// <summary>
	/// Fair-play version of the update handler. It builds the libraries with ShowLiabraryCard,
	/// which uses the embattle's own card list and an empty mercenary list.
	/// </summary>
	private void GC_EMBATTLE_UPDATE_FAIR_PLAY() {
		if (waitEquip) {
			waitEquip = false;
			EquipCard(equipControl);
		}
		if (waitUnEquip) {
			StartCoroutine(UnEquipCard(unequipControl));
		}
		if (waitUnEquipAll) {
			StartCoroutine(UnEquipAllCard());
		}
		if (!waitEquip && !waitUnEquip && !waitUnEquipAll && isFirst) {
			isFirst = false;
			SetCurStrategs();
			ShowLiabraryCard();
		} else if (waitUpdateStrategos) {
			waitUpdateStrategos = false;
			SetCurStrategs();
			ShowLiabraryCard();
		}
	}

	//第一次重新加载卡牌
	private void InitView() {
		// isFirst is cleared before the build, so events that arrive while it runs take the
		// refresh path.
		isFirst = false;
		SetCurStrategs();
		InitCurrentStrategos();

	}

	/// <summary>
	/// Stores the library card to animate. Nothing moves until the next update event calls
	/// EquipCard.
	/// </summary>
	public void OnStratEquipCard(BattleLineupCardControl cardControl) {
		AudioManager.Play(AudioEnum.Audio_Configuartion_Card);
		waitEquip = true;
		equipControl = cardControl;
	}

	//上阵卡牌，效果为卡牌拖动形式
	private void EquipCard(BattleLineupCardControl control) {
		// Copies the library card and reparents the copy to effectPanel. The copy then flies to
		// the first empty slot over 0.2 seconds, while the original stays in the list.
		SetCurStrategs();
		SetPanelStrategosData();
		effectPanel.gameObject.SetActive(true);
		// The copy is made under the original's parent first, so setting localPosition puts it
		// exactly on top of the original before it is moved.
		GameObject temp = NGUITools.AddChild(control.transform.parent.gameObject, control.gameObject);
		temp.transform.localPosition = control.transform.localPosition;
		temp.transform.parent = effectPanel;
		// GetLineupCardPosition runs before the tween starts. It sets currentIndex, which the
		// completion callback uses for the add effect.
		LeanTween.moveLocal(temp, GetLineupCardPosition(), 0.2f).onComplete = () => {
			Destroy(temp);
			lineupCardList[currentIndex].ShowAddEffect();
			OnFinishEquip();
		};
	}

	/// <summary>
	/// Finds the first empty slot and gets its position in effectPanel's space. cardPosition is
	/// parented to the slot's grid to copy its local position, then moved under effectPanel.
	/// </summary>
	private Vector3 GetLineupCardPosition() {
		for (int i = 0; i < cardLineupCount; i++) {
			if (lineupCardList[i].Cardvo == null) {
				currentIndex = i;
				cardPosition.parent = lineupCardList[i].transform.parent;
				cardPosition.localPosition = lineupCardList[i].transform.localPosition;
				break;
			}
		}
		// Setting Transform.parent keeps the world position and recalculates localPosition in
		// effectPanel's space. That is why localPosition is read only after this line.
		cardPosition.parent = effectPanel;
		return cardPosition.localPosition;
	}

	/// <summary>
	/// Refreshes the library card and the slots once the copy has arrived, then hides the effect
	/// layer.
	/// </summary>
	void OnFinishEquip() {
		equipControl.UpdateData();
		UpdateLineupCard();
		effectPanel.gameObject.SetActive(false);
	}

	/// <summary>
	/// Stores the slot to clear. The next update event starts UnEquipCard for it.
	/// </summary>
	public void OnStratUnEquipCard(BattleLineupEquipedCardControl cardControl) {
		AudioManager.Play(AudioEnum.Audio_Configuartion_Card);
		waitUnEquip = true;
		unequipControl = cardControl;
	}

	/// <summary>
	/// Rebuilds the libraries right away, then waits 0.25 seconds for the slot's effect before
	/// redrawing the slots and clearing waitUnEquip.
	/// </summary>
	private IEnumerator UnEquipCard(BattleLineupEquipedCardControl control) {
		UnEquipCardAction(control);
		yield return new WaitForSeconds(0.25f);
		OnFinishUnEquip();
	}

	/// <summary>
	/// The libraries are rebuilt for every unequipped card. Each rebuild reopens the tab that was
	/// active, so the returned card shows in the current view. The control argument itself is not
	/// read.
	/// </summary>
	private void UnEquipCardAction(BattleLineupEquipedCardControl control) {
		SetCurStrategs();
		containerTroopControl.UpdateList(LineupCardType.TROOP);
		containerSkillControl.UpdateList(LineupCardType.SKILL);
		containerMercenaryControl.UpdateList(LineupCardType.MERCENARY);

		// Reopening a tab with a null GameObject makes OnClickMercenary skip its mark request.
		switch (currentCardType) {
		case CardDataType.CARD_NULL:
			OnClickAll(null);
			break;
		case CardDataType.CARD_SKILL:
			OnClickSkill(null);
			break;
		case CardDataType.CARD_TROOP:
			OnClickTroop(null);
			break;
		case CardDataType.CARD_MERCENARY:
			OnClickMercenary(null);
			break;
		}
	}

	void OnFinishUnEquip() {
		waitUnEquip = false;
		unequipControl = null;
		UpdateLineupCard();
	}

	/// <summary>
	/// Runs one library rebuild per slot that still holds a card. After 0.25 seconds it clears
	/// waitUnEquipAll and redraws the slots from the updated source.
	/// </summary>
	private IEnumerator UnEquipAllCard() {
		int len = lineupCardList.Count;
		for (int i = 0; i < len; i++) {
			if (lineupCardList[i].Cardvo != null) {
				UnEquipCardAction(lineupCardList[i]);
			}
		}
		yield return new WaitForSeconds(0.25f);
		waitUnEquipAll = false;
		UpdateLineupCard();
	}

	/// <summary>
	/// Reacts to a strategos picked in the selector, unless this panel is inactive.
	/// waitUpdateStrategos makes the next update event rebuild the screen for the new strategos.
	/// </summary>
	private void OnUpdateStrategos() {
		if (gameObject.activeInHierarchy == false)
			return;
		// Reads the selection from a static on the selector item class, so a selection must exist
		// when this event fires.
		curStrategos = BattleLineupStrategosItemControl.SelectedItem.Strategosvo;
		GlobalData.Strategosvo.CurrentStrategos = curStrategos;

		waitUpdateStrategos = true;
		switch (GameCommonValue.Battle) {
		case BattleType.BATTLE_CITY_FIGHT:
			StrategosDataModel.Instance.CG_STRATEGOS_MAIN(curStrategos.StrategosId, (int)GameCommonValue.Battle);
			//清除攻打城池的出战阵容的缓存
			CitySystemDataModel.Instance.ClearTemp(curStrategos.StrategosId);
			break;
		case BattleType.BATTLE_FAIR_PLAY:
			GlobalData.FairPlayingManager.GetCurEmbattle().curStrategos = curStrategos;
			FairPlayingController.Instance.CG_UPDATE_FAIR_PLAY_STRATEGOS(GlobalData.FairPlayingManager.CurLevel, curStrategos.cloneId);
			break;
		default:
			StrategosDataModel.Instance.CG_STRATEGOS_MAIN(curStrategos.StrategosId, (int)GameCommonValue.Battle);
			break;
		}
	}

	/// <summary>
	/// Runs after a rent event and puts the stored mercenary into the lineup. OnRentMercenary must
	/// have stored it first.
	/// </summary>
	private void GC_GANG_RENT_MERCENARY()
	{
		rentMercenary.LineupCard();
	}

	/// <summary>
	/// Stores the control before sending the rent request, because the rent event does not carry
	/// the card.
	/// </summary>
	public void OnRentMercenary(BattleLineupCardControl cardControl)
	{
		rentMercenary = cardControl;
		GangController.Instance.CG_GANG_RENT_MERCENARY(cardControl.Cardvo.Id);
	}

	/// <summary>
	/// Runs when the gang mercenary list arrives. It is skipped until the mercenary container has
	/// been built.
	/// </summary>
	private void UpdateMercenaryList()
	{
		if (gameObject.activeInHierarchy == false || containerMercenaryControl == null)
			return;
		// Activated so SetList can lay out its cards, then hidden again. The mercenary tab shows
		// it when selected.
		NGUITools.SetActive(containerMercenary, true);
		var list = GlobalData.GangDataMng
			.GetGangAllMercenanryList()
			.OrderBy(i => i.CardModelId)
			.OrderByDescending(i => i.CardStar)
			.OrderByDescending(i => i.CardQuality)
			.ToList();
		// The return value is not needed, because SortByDisableTroopType swaps entries inside the
		// same list.
		SortByDisableTroopType(list);
		StartCoroutine(containerMercenaryControl.SetList(list, lineupCardPrefab, LineupCardType.MERCENARY));
		NGUITools.SetActive(containerMercenary, false);

	}

	/// <summary>
	/// Handles a slot dragged from index0 to index1. -1 means it was released without a target and
	/// is treated as a click. A target that is filled swaps the two cards. A target that is empty
	/// shifts the cards after index0 toward it.
	/// </summary>
	public void OnDragDropCard(System.Object index0, System.Object index1) {
		if (lineupCardList == null || (int)index0 < 0 || lineupCardList.Count <= (int)index0) {
			return;
		}
		// Turns off the collider that blocks other UI during the drag; the field's own comment
		// says what it shields.
		NGUITools.SetActive(transformCollider.gameObject, false);

		if (index1.Equals(-1)) {
			BattleLineupEquipedCardControl temp = lineupCardList[(int)index0];
			temp.ClickCard();
		} else {
			// Dropping a card on its own slot is ignored and sends no update.
			if (((int)index0).Equals((int)index1)) {
				return;
			}
			if (((int)index1) < 0 || lineupCardList.Count <= (int)index1) {
				return;
			}

			BattleLineupEquipedCardControl control0 = lineupCardList[(int)index0];

			BattleLineupEquipedCardControl control1 = lineupCardList[(int)index1];
			// Locked slots reject drops, so the lineup is not changed.
			if (control1.State() == LineupCardBoxState.DISABLE) {
				return;
			}

			if (control1.State() == LineupCardBoxState.EQUIPED) {
				CardVO tempCard = control0.Cardvo;
				control0.SetData(control1.Cardvo);
				control0.ShowChangeEffect();
				control1.SetData(tempCard);
				control1.ShowChangeEffect();
			} else if (control1.State() == LineupCardBoxState.UNEQUIP) {
				CardVO tempCard = control0.Cardvo;
				for (int i = (int)index0, length = (int)index1; i < length; i++) {
					BattleLineupEquipedCardControl current = lineupCardList[i];
					BattleLineupEquipedCardControl next = lineupCardList[i + 1];
					if (next == null)
						continue;
					if (next.State() == LineupCardBoxState.EQUIPED) {
						current.SetData(next.Cardvo);
					} else if (next.State() == LineupCardBoxState.UNEQUIP) {
						current.SetData((CardVO)tempCard);
						current.ShowChangeEffect();
						break;
					}
				}
			}
			// Sends the rearranged lineup. Swaps and shifts both reach this line, and the early
			// returns above skip it.
			UpdateEmbattle();
		}
	}

	/// <summary>
	/// City-war vitality changes redraw the three library lists. The slots stay as they are.
	/// </summary>
	private void UpdateCardVitality()
	{
		containerTroopControl.UpdateList(LineupCardType.TROOP);
		containerSkillControl.UpdateList(LineupCardType.SKILL);
		containerMercenaryControl.UpdateList(LineupCardType.MERCENARY);
	}

	/// <summary>
	/// Copies the twelve slots into cardVOList, with null for empty slots, and sends it for the
	/// current battle type.
	/// </summary>
	private void UpdateEmbattle()
	{
		cardVOList.Clear();
		for (int i = 0; i < cardLineupCount; i++) {
			cardVOList.Add(lineupCardList[i].Cardvo);
		}

		// This flag makes the next update event run UnEquipAllCard, which rebuilds the libraries
		// and slots from the saved lineup.
		waitUnEquipAll = true;
		switch (GameCommonValue.Battle) {
		case BattleType.BATTLE_CITY_FIGHT:
			BattleLineDataModel.Instance.EmbattleWithOutMercenary(curStrategos.StrategosId, null, cardVOList);
			break;
		// This branch sends no list. Any change reaches curCardList only when that list is the
		// same object as cardVOList.
		case BattleType.BATTLE_FAIR_PLAY:
			FairPlayingController.Instance.CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO();
			break;
		default:
			BattleLineDataModel.Instance.CG_EMBATTLE_UPDATE(curStrategos.StrategosId,
				(int)GameCommonValue.Battle, cardVOList);
			break;
		}
	}

	/// <summary>
	/// Clears LastSceneWindow before closing; the original comment says this follows a guide that
	/// opened the PK screen.
	/// </summary>
	private void OnClickBack(GameObject go) {
		//引导打开Pk界面后  返回到其他的界面的特殊处理
		ApplicationGlobal.gameController.LastSceneWindow = null;
		OnHideView();
	}

	/// <summary>
	/// 比武大会布阵处理
	/// </summary>
	/// <param name="strategosList"></param>
	public void SetPanelInFairPlaying(List<StrategosItemVO> strategosList)
	{
		// Copies the given strategos into the selector list. A null or empty argument leaves the
		// list empty, and the selector then gets null.
		showStrategosList.Clear();
		if (strategosList != null && strategosList.Count > 0) {
			for (int i = 0; i < strategosList.Count; i++) {
				showStrategosList.Add(strategosList[i]);
			}
		}
		// The rest of the fair-play setup happens when the embattle info arrives.
		FairPlayingController.Instance.CG_GET_FAIR_PLAY_EMBATTLE_INFO();
	}

	/// <summary>
	/// Fair-play counterpart of GC_GET_EMBATTLE_INFO. It builds the libraries once after OnEnable
	/// and only refreshes them afterwards.
	/// </summary>
	public void FairPlayUpdatdCardInfo()
	{
		UpdateLineupCard();
		if (isFirst) {
			isFirst = false;
			SetCurStrategs();
			ShowLiabraryCard();
		} else {
			containerTroopControl.UpdateList(LineupCardType.TROOP);
			containerSkillControl.UpdateList(LineupCardType.SKILL);
			containerMercenaryControl.UpdateList(LineupCardType.MERCENARY);
		}

	}

	/// <summary>
	/// Same layout steps as InitCurrentStrategos, but the troop and skill cards come from the
	/// fair-play embattle. The mercenary container gets an empty list.
	/// </summary>
	public void ShowLiabraryCard()
	{
		NGUITools.SetActive(containerCardTypePrefab, true);

		AddContainerCard(ref containerTroop, ref containerTroopControl, GetTroopCardList(GlobalData.FairPlayingManager.GetCurEmbattle().cardsList), LineupCardType.TROOP);
		AddContainerCard(ref containerSkill, ref containerSkillControl, GetSkillCardList(GlobalData.FairPlayingManager.GetCurEmbattle().cardsList), LineupCardType.SKILL);
		containerSkill.transform.localPosition = containerTroop.transform.localPosition - new Vector3(0, containerTroopControl.ContainerHeight - 30);

		NGUITools.SetActive(containerMercenary, true);
		// The mercenary container is still built so its height can be read and later refreshes
		// have a control to call.
		AddContainerCard(ref containerMercenary, ref containerMercenaryControl, new List<CardVO>(), LineupCardType.MERCENARY);
		containerMercenary.transform.localPosition = containerSkill.transform.localPosition - new Vector3(0, containerMercenaryControl.ContainerHeight - 30);

		NGUITools.SetActive(containerCardTypePrefab, false);
		NGUITools.SetActive(containerMercenary, false);

		UpdateTabSpriteHint();

		//这里的 ResetPosition 会导致在容器父物体被SetActive(false)的情况下UIGrid不会 重新排版，从而导致子物体位置出错
		cardScrollView.UpdatePosition();

		OnClickAll(null);

		UpdateLineupCard();
	}

	/// <summary>
	/// 设置当前布阵界面的布阵信息
	/// </summary>
	public void SetFairPlayingEmabattleInfo()
	{
		// Takes the strategos and card list from the current fair-play embattle. It stores the
		// card list by reference in cardVOList.
		FairPlayEmbattleInfoVo infoVo = GlobalData.FairPlayingManager.GetCurEmbattle();
		curStrategos = infoVo.curStrategos;
		SetPanelStrategosData();

		cardVOList = infoVo.curCardList;
	}

	/// <summary>
	/// 设置当前布阵武将面板的数据，供比武大会和普通布阵界面设置武将布阵信息使用
	/// </summary>
	public void SetPanelStrategosData()
	{
		// With no strategos the header keeps its previous icon, name and power.
		if (curStrategos == null)
			return;

		spriteStrategosIcon.spriteName = curStrategos.StrategosId.ToString();
		labelStrategosName.text = curStrategos.BaseData.Name;
		// Only fair play sets the power here. Other battle types get it from SetStrategosPower.
		if (GameCommonValue.Battle == BattleType.BATTLE_FAIR_PLAY) {
			labelStrategosPower.text = curStrategos.Sword.ToString();
		}
	}
	/// <summary>
	/// 城池战贡入城防御武将的布阵界面的武将选择
	/// </summary>
	/// <param name="strategosList"></param>
	public void SetPanelInCityWarSiege(List<int> strategosList)
	{
		// Resolves the given ids to strategos objects for the selector. The first id becomes the
		// main and current strategos before the city embattle info is requested.
		showStrategosList.Clear();
		if (strategosList != null && strategosList.Count > 0) {
			for (int i = 0; i < strategosList.Count; i++) {
				showStrategosList.Add(GlobalData.Strategosvo.GetStrategosById(strategosList[i]));
			}
			StrategosDataModel.Instance.ChangeMainStrategos(strategosList[0], (int)GameCommonValue.Battle);
			SetGlobalCurrentStrategos(strategosList[0]);
		}
		CitySystemDataModel.Instance.CG_CITY_GET_EMBATTLE_INFO();
	}

	/// <summary>
	/// Moves cards that cannot be placed behind those that can. Each disabled card at i is swapped
	/// with the first allowed card after it. For example, [D1,E1,D2,E2] becomes [E1,E2,D2,D1]: the
	/// allowed cards keep their order, but the disabled ones may not.
	/// </summary>
	private List<CardVO> SortByDisableTroopType(List<CardVO> cardList)
		{
			for (int i = 0, length = cardList.Count; i < length; i++) {
				CardVO card = cardList[i];
				if (IsDisableTroopType(card.FixedData.TroopType, card.FixedData.Provision)) {
					for (int j = i + 1; j < length; j++) {
						card = cardList[j];
						if (!IsDisableTroopType(card.FixedData.TroopType,card.FixedData.Provision)) {
							cardList[j] = cardList[i];
							cardList[i] = card;
							break;
						}
					}
				}
			}
			return cardList;
		}

	/// <summary>
	/// Stores the lineup rule, swapping the bounds if they were given in reverse. For example,
	/// minProvision 50 and maxProvision 10 are stored as min 10 and max 50.
	/// </summary>
	public void SetLineupRule(int[]lintupTrooptypes,int minProvision,int maxProvision,string tip)
	{
		canLineupTroopTypes = lintupTrooptypes;
		this.maxProvision = maxProvision > minProvision ? maxProvision : minProvision;
		this.minProvision = maxProvision > minProvision ? minProvision : maxProvision;
		DisableTroopTips = tip;
	}

	/// <summary>
	/// A card is disabled when its provision is outside the inclusive range from minProvision to
	/// maxProvision. With an allowed-type list, its troop type must also appear in that list. With
	/// the defaults (0 to 100, no list), a provision of 101 is disabled and 100 is not.
	/// </summary>
	public bool IsDisableTroopType(int troopType, int provision)
	{
		if (maxProvision < provision || provision < minProvision)
			return true;

		// A missing or empty type list puts no limit on troop type, so only the provision range
		// applies.
		if (canLineupTroopTypes == null || canLineupTroopTypes.Length < 1) {
			return false;
		} else {
			for (int i = 0; i < canLineupTroopTypes.Length; i++) {
				if (canLineupTroopTypes[i] == troopType) {
					return false;
				}
			}
			return true;
		}
	}

	#endregion
}

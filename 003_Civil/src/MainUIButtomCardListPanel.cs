/*
 * Keeps the player's hand of battle cards in a UIGrid. Cards come from the init and add-card
 * messages. Each becomes a BigCardPrefab instance wrapped as MainUIButtomCard and is tracked by
 * fight card id in _cardsMap, while _cardList keeps the order of arrival for depth. When a card is
 * reported used, it moves out of the hand into _cacheCardObj until USE_CARD_REF reports the
 * result. Success destroys the card, and a nonzero code puts it back in the hand. Provision
 * updates tint each card white or gray, and SortCards narrows the grid cells once more than five
 * cards are held.
 */
using System;
using System.Collections.Generic;
using Civil.Data.Card;
using Civil.Utils.UIUtil;
using UnityEngine;
using Civil.Data.Skill;
using Civil.Const;


public class MainUIButtomCardListPanel : WindowControl
{
    private UIGrid _cardsGrid;
    /// <summary>
    /// _cardsMap and _cardList hold the same fight ids for the cards in the hand, and every add and
    /// remove below touches both. _cacheCardObj holds used cards until USE_CARD_REF reports on
    /// them.
    /// </summary>
    private readonly Dictionary<int, MainUIButtomCard> _cardsMap = new Dictionary<int, MainUIButtomCard>();
    private readonly Dictionary<int, MainUIButtomCard> _cacheCardObj = new Dictionary<int, MainUIButtomCard>();
    /// <summary>
    /// The order of arrival, which UpdateCardListDepth turns into draw depth.
    /// </summary>
    private List<int> _cardList = new List<int>();


    public override void Initialize()
    {
        _cardsGrid = transform.GetComponent<UIGrid>();
        Messenger.AddListener(BattleEvent.USE_CARD_REF.ToString(), UseCardRef);
        Messenger.AddListener<object>(BattleEvent.INIT_CARDS_MSG.ToString(), OnInitCardsMsg);
        Messenger.AddListener<C2004_GC_ADD_CARDS>(BattleEvent.ADD_CARDS_MSG.ToString(), OnAddCards);
        Messenger.AddListener<int>(CardEvent.END_DRAG_IN_AREA.ToString(), CancelCard);
        Messenger.AddListener<CardVO>(CardEvent.USE_CARD_OK.ToString(), OnUserCardOK);
        Messenger.AddListener(CardEvent.END_DISPLAY_CARD.ToString(), SortCards);
        Messenger.AddListener<CardVO>(CardEvent.ADD_NEW_CARD.ToString(), AddCard1);
        Messenger.AddListener(BattleEvent.UPDATE_PROVISION.ToString(), UpdateProvision);
        Messenger.AddListener(GameEvent.BATTLE_START.ToString(), OnBattleStart);
        // This protocol listener is keyed by the number's string form and is handled by
        // OnBattleTip.
        Messenger.AddListenerProtocol(20041061.ToString(), OnBattleTip);

        // If the battle has already started, the provision tint is applied at once instead of
        // waiting for the event.
        if (GlobalData.IsBattleStart)
        {
            OnBattleStart();
        }
    }


    public List<int> GetCardList()
    {
        return _cardList;
    }

    /// <summary>
    /// Converts one network card entry into a CardVO with the same fields as ParseCardsData. The
    /// card is added with the entry animation and sound.
    /// </summary>
    public void AddCard(listFightCard voData)
    {
        var vo = new CardVO();
        vo.FightCardId = voData.cardId;
        vo.CardModelId = voData.cardModelId;
        vo.FixedData = SkillDataManager.GetCardSkill(vo.CardModelId);
        vo.CardStar = (short)voData.level;
        vo.HP = voData.hp;
        vo.ATK = voData.att;
        vo.CardQuality = voData.cardQuality;
        AddCard(vo);
    }

    public void RemoveCard(int id)
    {
        // An id not in the hand is ignored. Otherwise the object is destroyed after 0.05 s, and
        // the id leaves both collections at once.
        if (_cardsMap.ContainsKey(id))
        {
            Destroy(_cardsMap[id].gameObject, 0.05f);
            _cardsMap.Remove(id);
            _cardList.Remove(id);
        }
    }

    public void ClearCacheCard()
    {
        var iter = _cacheCardObj.GetEnumerator();
        while (iter.MoveNext())
        {
            // Destroys every card still waiting for a use result and empties the cache.
            Destroy(iter.Current.Value.gameObject, 0.05f);
        }
        _cacheCardObj.Clear();
    }

    void OnBattleStart()
    {
        UpdateProvision(GlobalData.PlayerVo.LastProvision, 0);
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // UpdateProvision returns early while the panel is inactive, so enabling the panel
        // re-applies the tint.
        UpdateProvision(GlobalData.PlayerVo.LastProvision, 0);
    }

    private void displayCards(List<CardVO> list)
    {
        for (int i = 0, imax = list.Count; i < imax; i++)
        {
            // The opening hand is added without the entry animation or the draw sound.
            AddCard(list[i], false);
        }
    }

    private void OnUserCardOK(CardVO cardVO)
    {
        if (cardVO == null)
        {
            return;
        }
        int fightId = cardVO.FightCardId;
        // The indexer throws KeyNotFoundException if the id is no longer in the hand.
        MainUIButtomCard card = _cardsMap[fightId];
        CardVO vo = card.CardVO;
        // Detaching the card removes it from the grid's layout, and CheckOutArea then returns
        // false for it.
        card.transform.parent = null;
        card.ShowBigCard(false);
        _cardsMap.Remove(fightId);
        _cardList.Remove(fightId);
        // Dictionary.Add throws if a card with the same id is already waiting for its result.
        _cacheCardObj.Add(vo.FightCardId, card);
    }

    private void UseCardRef(object errorCode, object cardId)
    {
        // The arguments must be boxed exactly as int for cardId and short for errorCode, or the
        // unboxing casts throw.
        if (!_cacheCardObj.ContainsKey((int)cardId))
        {
            return;
        }
        MainUIButtomCard card = _cacheCardObj[(int)cardId];
        if ((short)errorCode == 0)
        {
            Destroy(card.gameObject);
            // A GENERAL card switches the battle state to INIT, and any other card type switches
            // it to NORMAL.
            if (card.CardVO.FixedData.CardType == CardDataType.GENERAL)
            {
                Messenger.Broadcast<GeneralState>(BattleEvent.BATTLE_STATE_CHANGE.ToString(), GeneralState.INIT);
            }
            else
            {
                Messenger.Broadcast<GeneralState>(BattleEvent.BATTLE_STATE_CHANGE.ToString(), GeneralState.NORMAL);
            }
        }
        else
        {
            // A nonzero code returns the card to this panel at the local origin, shows its face,
            // adds it to the end of both collections and re-sorts the grid.
            card.gameObject.transform.parent = this.transform;
            card.gameObject.transform.localPosition = Vector3.zero;
            card.ShowBigCard(true);
            _cardsMap.Add((int)cardId, card);
            _cardList.Add((int)cardId);
            Messenger.Broadcast<MainUIButtomCard>(CardEvent.BACK_DRAG_CARD.ToString(), card);
            SortCards();
        }
        // The card leaves the cache in both branches.
        _cacheCardObj.Remove((int)cardId);
    }

    /// <summary>
    /// A separate one-parameter method is needed because the optional argument on AddCard does not
    /// let it convert to the Action&lt;CardVO&gt; listener.
    /// </summary>
    private void AddCard1(CardVO cardVO)
    {
        AddCard(cardVO);
    }

    private void AddCard(CardVO cardVO, bool showAnimator = true)
    {
        if (cardVO == null)
        {
            return;
        }
        if (showAnimator)
        {
            // The draw sound plays only for animated adds.
            AudioPlayer.instance.PlayAudio(AudioEnum.Audio_Take_Out_Card);
        }
        GameObject bigCardGO = ResourceLoader.Instantiate(ResPath.BattlePrefabPath + "BigCardPrefab");
        // The object is named after the card type id, not the fight id.
        bigCardGO.name = cardVO.FixedData.CardId.ToString();
        MainUIButtomCard bigCardCtrl = ScriptManager.Instance.WrapperScriptBehaviour<MainUIButtomCard>(bigCardGO);
        GameObjectUtility.AddGameObject(this.gameObject, bigCardGO);
        // Initialize must run before InitBigCard, because InitBigCard uses the animator and card
        // fields that Initialize sets up.
        bigCardCtrl.Initialize();
        bigCardCtrl.InitBigCard(cardVO, showAnimator);
        // A duplicate fight id makes Dictionary.Add throw after the object is already created and
        // parented.
        _cardsMap.Add(cardVO.FightCardId, bigCardCtrl);
        _cardList.Add(cardVO.FightCardId);
        UpdateCardListDepth();
    }


    private void UpdateCardListDepth()
    {
        int length = _cardList.Count;
        for (int i = 0; i < length; i++)
        {
            // Depth is 189 plus the position in the order of arrival. For example, the third card
            // gets 191, so later cards draw above earlier ones.
            _cardsMap[_cardList[i]].GetComponent<UIWidget>().depth = 189 + i;
        }
    }

    private void OnAddCards(C2004_GC_ADD_CARDS data)
    {
        // A nonzero status adds nothing.
        if (data.status != 0) return;
        listFightCard[] fightCardList = data.fightCardList;
        for (int i = 0, imax = fightCardList.Length; i < imax; i++)
        {
            AddCard(fightCardList[i]);
        }
    }


    private void OnInitCardsMsg(object data)
    {
        // A null message is ignored.
        if (data == null) return;
        List<CardVO> list = ParseCardsData(data);
        displayCards(list);
    }

    private List<CardVO> ParseCardsData(object val)
    {
        C2004_GC_INIT_CARDS data = val as C2004_GC_INIT_CARDS;
        List<CardVO> list = new List<CardVO>();
        listFightCard[] cards = data.fightCardList;
        for (int i = 0, imax = cards.Length; i < imax; i++)
        {
            listFightCard card = cards[i];
            CardVO vo = new CardVO();
            vo.CardModelId = card.cardModelId;
            vo.FightCardId = card.cardId;
            vo.FixedData = SkillDataManager.GetCardSkill(vo.CardModelId);
            vo.CardStar = (short)card.level;
            vo.HP = card.hp;
            vo.ATK = card.att;
            vo.CardQuality = card.cardQuality;
            list.Add(vo);
        }
        return list;
    }

    

    private void CancelCard(int cardGuid)
    {
        AudioPlayer.instance.PlayAudio(AudioEnum.Audio_Retrieve_Card);
        Messenger.Broadcast(AreaEvent.OUT_AREA.ToString());
        // The card returns to its slot with its face shown, the camera state switches back, and
        // the tint is refreshed because provision may have changed during the drag.
        MainUIButtomCard card = _cardsMap[cardGuid];
        card.ShowBigCard(true);
        card.ReturePos();
        UITool.CAMERA_STATE = UITool.UiCameraState.POINT3D_TO_POINT2D;
        Messenger.Broadcast<MainUIButtomCard>(CardEvent.BACK_DRAG_CARD.ToString(), card);
        UpdateProvision(GlobalData.PlayerVo.LastProvision, 0);
    }

    public void SortCards()
    {
        // Up to five cards keep 110-unit cells. Above that the width shrinks, for example 8 cards
        // give 110 × 5 / 8 / 1.1 = 62.5.
        int cardNumber = 5;
        float width = 110f;
        int currentCardNumber = _cardsMap.Count;
        if (currentCardNumber > cardNumber)
        {
            width = width * cardNumber / currentCardNumber/1.1f;
        }
        _cardsGrid.cellWidth = width;
        // Setting repositionNow makes the grid lay out its children again with the new cell width.
        _cardsGrid.repositionNow = true;
        UpdateProvision(GlobalData.PlayerVo.LastProvision, 0);
    }

    public void UpdateProvision(object lastProvision, object updateProvision)
    {
        // An inactive panel skips the tint, and OnEnable catches up when it is enabled.
        if (!gameObject.activeInHierarchy) return;
        var iter = _cardsMap.GetEnumerator();
        while (iter.MoveNext())
        {
            MainUIButtomCard card = iter.Current.Value;
            // lastProvision must be a boxed int. A card whose provision cost is at most that value
            // turns white and rises, and any other card turns gray and sinks.
            if (card.CardVO.FixedData.Provision <= (int)lastProvision)
            {
                card.ChangToWhite();
            }
            else
            {
                card.ChangeToGray();
            }
        }
    }

    /// <summary>
    /// Only the first card in the hand with the given type id is reported. The handler gets its
    /// container object and data, and a null handler is skipped.
    /// </summary>
    public void ReqCardInfo(int cardTypeId, Action<GameObject, CardVO> handle)
    {
        var iter = _cardsMap.GetEnumerator();
        while (iter.MoveNext())
        {
            var card = iter.Current.Value;
            if (card.CardVO.FixedData.CardId == cardTypeId)
            {
                if (null != handle) { handle(card.GetCardContent(), card.CardVO); }
                break;
            }
        }
    }

    public void GuideLockCard(int cardId)
    {
        var iter = _cardsMap.GetEnumerator();
        while (iter.MoveNext())
        {
            var card = iter.Current.Value;
            // Cards with the given type become guide cards and every other card is reset, so in
            // guided scenes the others report Locked.
            card.IsGuideCard = (card.CardVO.FixedData.CardId == cardId);
        }
    }

	private void OnBattleTip(object agr)
	{
		C2004_GC_BATTLE_TIP response = (C2004_GC_BATTLE_TIP) agr; 
		// Only tips with type 2 and status 0 are handled.
		if (false == (response.type == 2 && response.status == 0))
		{ 
			return;
		}
		var iter = _cardsMap.GetEnumerator();
		while (iter.MoveNext())
		{
			MainUIButtomCard card = iter.Current.Value;
            if (card.CardVO.FixedData.CardId == response.cardId)
			{
				// The talk bubble is attached under the BattleTalkLayer of the first card in the
				// hand with the tip's card type, together with that card's provision cost.
				Transform parent = card.transform.FindChild ("Container/CardPrefab/BattleTalkLayer");
				SingletonMono<GuideBattleTalkController>.Instance.AddBattlTalk(parent, response, card.CardVO.FixedData.Provision);
				break;  
			}
		}
		
	}
    
    /// <summary>
    /// Removes every listener registered in Initialize and empties the three collections.
    /// </summary>
    public override void Dispose()
    {
        Messenger.RemoveListener(BattleEvent.USE_CARD_REF.ToString(), UseCardRef);
        Messenger.RemoveListener<object>(BattleEvent.INIT_CARDS_MSG.ToString(), OnInitCardsMsg);
        Messenger.RemoveListener<C2004_GC_ADD_CARDS>(BattleEvent.ADD_CARDS_MSG.ToString(), OnAddCards);
        Messenger.RemoveListener<int>(CardEvent.END_DRAG_IN_AREA.ToString(), CancelCard);
        Messenger.RemoveListener<CardVO>(CardEvent.USE_CARD_OK.ToString(), OnUserCardOK);
        Messenger.RemoveListener(CardEvent.END_DISPLAY_CARD.ToString(), SortCards);
        Messenger.RemoveListener<CardVO>(CardEvent.ADD_NEW_CARD.ToString(), AddCard1);
        Messenger.RemoveListener(BattleEvent.UPDATE_PROVISION.ToString(), UpdateProvision);
        Messenger.RemoveListener(GameEvent.BATTLE_START.ToString(), OnBattleStart);
        Messenger.RemoveListenerProtocol(20041061.ToString(), OnBattleTip);
        
        _cardsMap.Clear();

        _cardList.Clear();

        _cacheCardObj.Clear();
    }

	
}

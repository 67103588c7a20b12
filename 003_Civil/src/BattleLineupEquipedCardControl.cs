/*
 * Drives one slot of the battle lineup grid. Awake caches the child widgets and hides the optional
 * ones. SetIndex binds the slot to its panel, its drag item and a zero-based position, and SetData
 * then shows a card, an empty slot or a lock. UpdateShowCard works out from the formation's level
 * data whether the slot is unlocked (isEnough), and State reads that result back from which
 * widgets are active. Clicking a filled, unlocked slot removes its card from the formation list,
 * hands the list on, plays the cancel effect and notifies the panel. SetIndex must run before
 * SetData or a click, because index and dragDropItem are set there.
 */
using System.Collections.Generic;
using Assets.Scripts.utils;
using Civil;
using Civil.Controller;
using Civil.Const;
using Civil.Data.Card;
using Civil.Data.Strategos;
/***************************************************
 * description:     已装备卡牌控制                            *
 ***************************************************/
using Public.Extension;
using UnityEngine;

public class BattleLineupEquipedCardControl : ScriptBehaviour {
    private UISprite spriteQuality, spriteFrame0, spriteIcon, spriteCost;
    private GameObject stars;
    private UISprite sign;
    private UISprite[] starsSprites;
    private UISlider vitalitySlider;
    private UISprite SpriteShield;
    private UISprite foreground;
    private UILabel labelCost, labelNum;
    private UILabel lblGarde;
    private UILabel lblActivityNum;
    private Transform transChangeEffect, transEffect,transCancelEffect;
    private GameObject spriteLock;


    private GameDragDropItem dragDropItem;

    private CardVO cardvo;

    private BattleLineupPanel battleLineupPanel;

    private int index;

    private bool isEnough;

    /// <summary>
    /// Stars above this count switch every star sprite to a second sprite and show only the excess;
    /// for example, 7 stars shows sprites 1 and 2, while 3 stars shows sprites 1 to 3 with the
    /// normal sprite.
    /// </summary>
    private static int starCount = 5;

    public CardVO Cardvo {
        get { return cardvo; }
    }

    protected override void Awake() {
        base.Awake();
        spriteQuality = Find("Sprite_Quality") as UISprite;
        spriteFrame0 = Find("Sprite_Frame0") as UISprite;
        spriteIcon = Find("Sprite_Icon") as UISprite;
        spriteLock = Find("Sprite_Lock") as GameObject;
        spriteCost = Find("Sprite_Cost") as UISprite;
        sign = Find("Sprite_sign") as UISprite;
        SpriteShield = Find("SpriteShield") as UISprite;
        vitalitySlider = Find("Progress Bar_Exp") as UISlider;
        foreground = Find("Foreground") as UISprite;
        stars = Find("Stars") as GameObject;
        // Slot 0 is left unused so that array indices match the names Sprite_Star1 to
        // Sprite_Star5.
        starsSprites = new UISprite[6];

        for (int i = 1; i < 6; ++i) {
            starsSprites[i] = Find("Sprite_Star" + i) as UISprite;
        }

        labelCost = Find("Label_Cost") as UILabel;
        labelNum = Find("Label_Num") as UILabel;

        lblGarde = Find("lblGrade") as UILabel;
        lblActivityNum = Find("lblActivityNum") as UILabel;

        NGUITools.SetActive(vitalitySlider.gameObject, false);
        NGUITools.SetActive(SpriteShield.gameObject, false);
        NGUITools.SetActive(sign.gameObject, false);
        NGUITools.SetActive(labelCost.gameObject, false);
        NGUITools.SetActive(spriteCost.gameObject, false);
        NGUITools.SetActive(spriteLock, false);
        lblGarde.gameObject.SetActive(false);

        labelNum.text = string.Empty;
        UIEventListener.Get(gameObject).onClick = OnClickCard;
    }


    /// <summary>
    /// A slot is locked when the global card cap is positive and this index reaches it; for
    /// example, a cap of 4 leaves indices 0 to 3 open and locks index 4. A cap of zero or less
    /// locks nothing through this rule.
    /// </summary>
    private bool CheckCardSlotIsLock(bool hasTips = false) {
        int slotCount = GameCommonValue.BattleCardCount;
        bool result = slotCount > 0 && index >= slotCount;
        if (result && hasTips) {
            ApplicationGlobal.tooltip.TooltipErrorMessage(string.Format(LS.StrWithCharp("buzhen_shangxian"), slotCount));
        }
        return result;
    }

    public void ShowLock() {
        NGUITools.SetActive(spriteLock, true);
        NGUITools.SetActive(spriteFrame0.gameObject, true);
        NGUITools.SetActive(sign.gameObject, false);
        NGUITools.SetActive(spriteQuality.gameObject, false);
        NGUITools.SetActive(labelCost.gameObject, false);
        NGUITools.SetActive(spriteIcon.gameObject, false);
        NGUITools.SetActive(spriteCost.gameObject, false);
        NGUITools.SetActive(stars, false);

        labelNum.text = string.Empty;
    }

    /// <summary>
    /// The checks run in this order: the global cap, then whether the formation allows this slot,
    /// then whether the slot is empty. Each failure stops the click, and the first two may show a
    /// tooltip.
    /// </summary>
    private void OnClickCard(GameObject go) {
        if (CheckCardSlotIsLock(true)) {
            return;
        }

        if (!CheckCardCanConfig()) {
            return;
        }

        if (Cardvo == null) { //空格子不能点
            return;
        }

        UpdateLineupCards();
    }

    /// <summary>
    /// Relies on isEnough, which UpdateShowCard computes, so SetData must already have run for this
    /// slot.
    /// </summary>
    private bool CheckCardCanConfig()
    {
        // 比武布阵不需要判断
        if (GameCommonValue.Battle == BattleType.FAIRPLAY)
        {
            return true;
        }
        
        StrategosItemVO strategosVo = GlobalData.Strategosvo.CurrentStrategos;
        if (!strategosVo.HasNow) {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_BattleLineupEquipedCardControl_0"));
            return false;
        }

        if (!isEnough) {

            // Looks up the grid entry for index - 1 to get the formation level needed, and puts
            // that level into the error message.
            Strategos_levelData cur = GlobalData.Strategosvo.GetDataByGrid(index - 1, strategosVo.Level, strategosVo.StrategosId);

            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_BattleLineupEquipedCardControl_1") + cur.nextgridlevel + LS.Str("file_cs_BattleLineupEquipedCardControl_2"));
            return false;
        }
        return true;
    }


    private void UpdateLineupCards() {
        StrategosItemVO strategosVo = GlobalData.Strategosvo.CurrentStrategos;
        switch (GameCommonValue.Battle) {
            case BattleType.POINTUPBOSS://世界BOSS卸载卡牌    
                // World-boss mode adds common value 1901, parsed as an int, to the card's
                // changeVitality and recomputes realVitality from it before the card is removed.
                // The addition is repeated on every removal.
                int extraAddVitality = int.Parse(GlobalData.CommonValue.GetValue(1901));
                Cardvo.changeVitality += extraAddVitality;
                Cardvo.realVitality = Cardvo.orginVitality + Cardvo.changeVitality;
                // This branch removes the card from the hold-card list, while the default branch
                // below uses the plain card list.
                BattleLineDataModel.Instance.EmbattleWithOutMercenary(strategosVo.StrategosId, Cardvo, CommonRemoveCard(strategosVo.GetHoldCardList()), false);
                break;
            case BattleType.FAIRPLAY:
                FairPlayRemoveCard();
                FairPlayingController.Instance.CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO();
                break;
            default:
                BattleLineDataModel.Instance.EmbattleWithMercenary(strategosVo.StrategosId, Cardvo, CommonRemoveCard(strategosVo.GetCardList()), false);
                break;
        }
        // The effect and the panel callback run only after the lineup data has been changed.
        ShowCancelEffect();
        battleLineupPanel.OnStratUnEquipCard(this);
    }


    /// <summary>
    /// 普通阵法卸载卡牌
    /// </summary>
    /// <param name="cardList"></param>
    /// <returns></returns>
    public List<object> CommonRemoveCard(List<object> cardList) {
        cardList.RemoveAt(index);
        cardList.Add(null);
        return cardList;
    }

    /// <summary>
    /// 比武车阵卸载卡牌
    /// </summary>
    public void FairPlayRemoveCard() {
        // Uses the same remove-then-pad rule as CommonRemoveCard, but on the current fair-play
        // lineup list.
        GlobalData.FairPlayingManager.GetCurEmbattle().curCardList.RemoveAt(index);
        GlobalData.FairPlayingManager.GetCurEmbattle().curCardList.Add(null);
    }

    public void SetData(object obj) {
        // A locked slot returns before cardvo is assigned, so any card held earlier stays in
        // place.
        if(CheckCardSlotIsLock(false)) {
            ShowLock();
            return;
        }

        bool isNull = obj == null;
        cardvo = obj as CardVO;
        UpdateShowCard(!isNull);
        if (isNull) {
            // An empty slot still gets the quality-1 frame sprite.
            spriteQuality.spriteName = GameColorUtils.GetV5FightIconSpriteNameByQuality((byte)1);
            return;
        }
        CardDataType cardDataType = Cardvo.GetCardType();
        // Only entries of type CARD show stars; other types hide the stars and stop here.
        bool isCard = (cardDataType == CardDataType.CARD);
        int cardAtlasType = cardvo.FixedData.CardAtlasType;
        SpriteProxy.SetCardSpriteProxy(spriteIcon, cardAtlasType); 
        
        spriteIcon.spriteName = cardvo.FixedData.CardId.ToString();
        spriteQuality.spriteName = GameColorUtils.GetV5FightIconSpriteNameByQuality(cardvo.CardQuality);
        NGUITools.SetActive(stars.gameObject, isCard);
        if (!isCard) {
            return;
        }
        int star = Cardvo.CardStar;
        for (int i = 1; i <= starCount; i++)
        {
            starsSprites[i].spriteName = star > starCount ? "icon-zuanshi-d" : "icon-stars-d";
            starsSprites[i].gameObject.SetActive(star > starCount ? i <= star - starCount : i <= star);
        }

    }

    /// <summary>
    /// Reads the state from widget visibility left by UpdateShowCard or ShowLock. A visible lock
    /// means locked, a visible number label means open but empty, and anything else means the slot
    /// holds a card.
    /// </summary>
    public LineupCardBoxState State() {
        if (spriteLock.gameObject.activeSelf) {
            return LineupCardBoxState.BOX_LOCK;
        }
        if (labelNum.gameObject.activeInHierarchy) {
            return LineupCardBoxState.BOX_OPEN_AND_NOT_CARD;
        }
        return LineupCardBoxState.BOX_OPEN_AND_HAS_CARD;
    }


    /// <summary>
    /// The effect is created once, under the quality sprite, with a one-second EffectController
    /// timer. Later calls reactivate that same instance, and the two methods below work the same
    /// way.
    /// </summary>
    public void ShowAddEffect() {
        if (transEffect == null) {
            transEffect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIzqpeizhi02", spriteQuality.transform.gameObject).transform;
            EffectController effectController = transEffect.gameObject.AddComponent<EffectController>();
            effectController.timer = 1f;
        }
        NGUITools.SetActive(transEffect.gameObject, true);
    }
    public void ShowCancelEffect()
    {
        if (transCancelEffect == null)
        {
            transCancelEffect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIzqchexiao", spriteQuality.transform.gameObject).transform;
            EffectController effectController = transCancelEffect.gameObject.AddComponent<EffectController>();
            effectController.timer = 1f;
        }
        NGUITools.SetActive(transCancelEffect.gameObject, true);
    }


    public void ShowChangeEffect() {
        if (transChangeEffect == null) {
            transChangeEffect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIzqtihuan", spriteQuality.transform.gameObject).transform;
            EffectController effectController = transChangeEffect.gameObject.AddComponent<EffectController>();
            effectController.timer = 1f;
        }
        NGUITools.SetActive(transChangeEffect.gameObject, true);
    }

    /// <summary>
    /// indexInt is one-based. For example, indexInt 3 stores index 2, names the GameObject "2" and
    /// shows "3" on the label.
    /// </summary>
    public void SetIndex(int indexInt, GameDragDropItem item, BattleLineupPanel battleLineupPanel) {
        this.battleLineupPanel = battleLineupPanel;
        dragDropItem = item;
        index = indexInt - 1;
        name = index.ToString();
        labelNum.text = indexInt.ToString();
    }


    private void UpdateShowCard(bool isNotNull) {
        // Dragging is allowed only when the slot holds a card.
        dragDropItem.enabled = isNotNull;
        spriteIcon.gameObject.SetActive(isNotNull);
        stars.SetActive(isNotNull);

        if(GameCommonValue.Battle == BattleType.FAIRPLAY)
        {
            StrategosItemVO tempStrategosvo = GlobalData.FairPlayingManager.GetCurEmbattle().curStrategos;
            Strategos_levelData cur = GlobalData.Strategosvo.GetDataByLevel(tempStrategosvo.Level, tempStrategosvo.StrategosId);
            // Fair play checks the formation of the current fair-play lineup. A grid value of 3
            // unlocks indices 0 to 2.
            isEnough = cur.grid > index;
        }
        else
        {
            StrategosItemVO strategosVo = GlobalData.Strategosvo.CurrentStrategos;
            Strategos_levelData cur = GlobalData.Strategosvo.GetDataByLevel(strategosVo.Level, strategosVo.StrategosId);
            // Outside fair play, the current formation must also be owned before any slot counts
            // as unlocked.
            isEnough = strategosVo.HasNow && cur.grid > index;
        }
        
        // The number label appears only on empty, unlocked slots, and State relies on this to tell
        // empty slots apart from filled ones.
        labelNum.gameObject.SetActive(!isNotNull && isEnough);
        spriteLock.SetActive(!isEnough);

        // Locked and empty slots show the plain frame, while filled slots show the quality border
        // instead.
        switch (State()) {
            case LineupCardBoxState.BOX_LOCK:
            case LineupCardBoxState.BOX_OPEN_AND_NOT_CARD:
                spriteFrame0.gameObject.SetActive(true);
                spriteQuality.gameObject.SetActive(false);
                break;
            default:
                spriteFrame0.gameObject.SetActive(false);
                spriteQuality.gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Lets other code trigger the same checked path that a tap on the slot uses.
    /// </summary>
    internal void ClickCard() {
        OnClickCard(gameObject);
    }
}

/*
 * Drives one card tile in the battle lineup: it binds a CardVO to NGUI widgets, greys the tile out
 * when the card cannot be placed, and turns presses into a tap or a long press. Update compares
 * the press and release times that OnPressCard records. A long press asks the parent panel to show
 * details. A tap runs OnClickCard, which applies its checks in order: troop rules, slot limit,
 * commander capacity, mercenary rental, duplicates, and city-war vitality. It then writes the card
 * into the lineup for the current battle type and notifies the panel. SetParentControl must run
 * before any tap, because OnClickCard reads the panel without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.utils;
using ColorUtils = Assets.Scripts.utils.GameColorUtils;
using Config;
using Civil;
using Civil.Const;
using Civil.Data.Card;
using Civil.Data.Strategos;
using DestMath;
using UnityEngine;

public class BattleLineupCardControl : ScriptBehaviour
{
    /// <summary>
    /// 上阵卡牌上限
    /// </summary>
    private static int MaxLineupNum = 12;

    /// <summary>
    /// 副将满星奖杯个数达到多少转为钻石
    /// </summary>
    private static int starCount = 5;

    private UISprite spriteQuality;
    private UISprite spriteIcon;
    private UISprite spriteCost;
    private UISprite spriteSign;
    private UISprite[] starsSprites;
    private UISlider vitalitySlider;
    private UISprite SpriteShield;
    private UISprite foreground;
    private GameObject spriteLock;
    private GameObject stars;
    private GameObject spriteRed;
    private UILabel lblCost;
    private UILabel lblGarde;
    private UILabel lblNum;
    private UILabel lblActivityNum;
    private Transform transConfigEffect;

    private CardVO cardvo;
    private BattleLineupPanel battleLineupPanel;

    private LineupCardType type;

    private Color blackColor = Color.black;
    private Color whiteColor = Color.white;

    /// <summary>
    /// Seconds; holding longer than this opens the detail view, and releasing within it counts as a
    /// tap.
    /// </summary>
    private float longClickDuration = 3f;
    /// <summary>
    /// Lets SetData call Awake itself when it runs before Unity has called Awake, so the widgets
    /// are always found first.
    /// </summary>
    private bool isInitialize = false;
    private bool isPress;
    /// <summary>
    /// Set on release and consumed once by Update, so each release yields at most one tap check.
    /// </summary>
    private bool checkState;
    private bool isShow;
    private float downTime = 0f;
    private float upTime = 0f;

    public CardVO Cardvo
    {
        get { return cardvo; }
    }

    private object[] cardObjs;

    protected override void Awake()
    {
        base.Awake();

        spriteQuality = Find("Sprite_Quality") as UISprite;
        spriteIcon = Find("Sprite_Icon") as UISprite;
        spriteLock = Find("Sprite_Lock") as GameObject;
        spriteCost = Find("Sprite_Cost") as UISprite;
        SpriteShield = Find("SpriteShield") as UISprite;
        vitalitySlider = Find("Progress Bar_Exp") as UISlider;
        foreground = Find("Foreground") as UISprite;
        lblCost = Find("Label_Cost") as UILabel;
        lblNum = Find("Label_Num") as UILabel;
        lblGarde = Find("lblGrade") as UILabel;
        lblActivityNum = Find("lblActivityNum") as UILabel;
        spriteRed = Find("Sprite_Red") as GameObject;
        spriteSign = Find("Sprite_sign") as UISprite;
        // 基座数据相关
        stars = Find("Stars") as GameObject;
        // Index 0 stays unused so that indexes match the names Sprite_Star1 to Sprite_Star5;
        // UpdateCardColor likewise starts at 1.
        starsSprites = new UISprite[1 + starCount];
        for (int i = 1; i < 1 + starCount; i++)
        {
            starsSprites[i] = Find("Sprite_Star" + i) as UISprite;
        }
        lblNum.text = string.Empty;
        // The 0.75 alpha black tint marks cards that cannot be placed; white restores full
        // opacity.
        blackColor.a = 0.75f;
        whiteColor.a = 1f;
        cardObjs = new object[MaxLineupNum];
        isInitialize = true;
        NGUITools.SetActive(spriteSign.gameObject, false);
        NGUITools.SetActive(spriteLock.gameObject, false);
        NGUITools.SetActive(vitalitySlider.gameObject, false);
        NGUITools.SetActive(SpriteShield.gameObject, false);

        // Press and release only record state here; Update decides between tap and long press.
        UIEventListener.Get(gameObject).onPress = OnPressCard;
    }
    protected override void Update()
    {
        base.Update();
        // 长按时弹出卡牌详细信息
        if (isPress && isShow == false && Time.realtimeSinceStartup - downTime > longClickDuration)
        {
            isShow = true;
            // isShow is set before this return, so a tile with no card does not retry every frame.
            if (Cardvo == null) return;
            if (Cardvo.CardRedHot.Equals((byte)1))
            {
                Cardvo.CardRedHot = 0;
                UpdateRedPoint(Cardvo.CardRedHot.Equals((byte)1));
                CardModel.Instance.CG_CARD_REMOVE_RED_DOT(Cardvo.CardModelId);
            }
            // Paired with the false call on release in OnPressCard, which hides the detail view
            // again.
            battleLineupPanel.OnShowCard(Cardvo, true);
        }
        // 单击卡牌就装备
        if (checkState && !isPress)
        {
            checkState = false;
            if (upTime - downTime <= longClickDuration)
            {
                OnClickCard(null);
            }
        }
    }
    private void OnPressCard(GameObject go, bool state)
    {
        isPress = state;
        checkState = !isPress;
        if (state == true)
        {
            isShow = false;
            downTime = Time.realtimeSinceStartup;
        }
        else
        {
            upTime = Time.realtimeSinceStartup;
            if (Cardvo == null) return;
            battleLineupPanel.OnShowCard(Cardvo, false);
        }
    }

    /// <summary>
    /// 显示配置成功特效
    /// </summary>
    public void ShowConfigEffect()
    {
        if (transConfigEffect == null)
        {
            // Created lazily on first use and parented to the quality sprite. Later calls only
            // reactivate it, and the EffectController timer is set to 1 second.
            transConfigEffect = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIzqpeizhi01", spriteQuality.transform).transform;
            EffectController effectController = transConfigEffect.gameObject.AddComponent<EffectController>();
            effectController.timer = 1f;
        }
        NGUITools.SetActive(transConfigEffect.gameObject, true);
    }

    // 检查是否可上阵
    private bool CheckCardSlotIsLock(int index)
    {
        int battleCardCount = GameCommonValue.BattleCardCount;
        // index is the number of cards already placed. A limit of 0 or less means no limit. With a
        // limit of 8 and 8 cards, the slot is locked and a tooltip shows.
        bool IsLock = battleCardCount > 0 && index >= battleCardCount;
        if (IsLock)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(string.Format(LS.StrWithCharp("buzhen_shangxian"), battleCardCount));
        }
        return IsLock;
    }    

    // 检查是否可装配
    private bool CheckCardCanConfig(StrategosItemVO strategosItemVo)
    {
        // grid is the card capacity for the commander's level. The count compared with it depends
        // on the battle type. The full-capacity error fires only when HasNow is also set.
        Strategos_levelData cur = GlobalData.Strategosvo.GetDataByLevel(strategosItemVo.Level, strategosItemVo.StrategosId);

        bool IsMax = false;
        switch (GameCommonValue.Battle)
        {
            case BattleType.BATTLE_CITY_WAR:
                IsMax = cur.grid <= strategosItemVo.HoldCardsNumber;
                break;
            case BattleType.BATTLE_LOCAL_PVP:
                IsMax = cur.grid <= GlobalData.FairPlayingManager.GetCurEmbattle().lineupCardCount;
                break;
            default:
                IsMax = cur.grid <= strategosItemVo.CardsNumber;
                break;
        }


        if (strategosItemVo.HasNow && IsMax)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_BattleLineupCardControl_0"));
            return false;
        }

        // 据点战防守守旗玩法需要判断数量
        if (GameCommonValue.IsInCityWar && GlobalData.StrategosHoldCardList.Contains(Cardvo.CardModelId))
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("citywar_yjzszqtcs"));
            return false;
        }
        return true;
    }
    // 检查是否超发
    private bool CheckCardMaxConfig(List<object> lineupCards)
    {
        // count collects other instances (different Id) of the same CardId, and any one of them
        // rejects the card. maxCount collects entries of this same instance, checked against
        // MaxCount. Example: with MaxCount 2 and this card already placed twice, it is rejected.
        int count = 0;
        int maxCount = 0;

        if (lineupCards != null)
        {
            for (int i = 0; i < lineupCards.Count; i++)
            {
                if (lineupCards[i] == null)
                    continue;
                CardVO lineCardVo = (CardVO)lineupCards[i];

                if (lineCardVo.FixedData.CardId == Cardvo.FixedData.CardId)
                {
                    if (lineCardVo.Id != Cardvo.Id)
                        count++;
                    else
                        maxCount++;
                }
            }
        }
        if (count > 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("lineup_yejiyoutongleixingpai"));
            return false;
        }
        // A card with Id 0 and CardAcquire 0 is refused outright; SetData greys it out by the same
        // test.
        if (Cardvo.Id == 0 && Cardvo.CardAcquire == 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_BattleLineupCardControl_1"));
            return false;
        }

        if (maxCount >= Cardvo.FixedData.MaxCount)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_BattleLineupCardControl_2") + Cardvo.FixedData.MaxCount + LS.Str("file_cs_BattleLineupCardControl_3"));
            return false;
        }
        return true;
    }
    // 检查排兵规则
    private bool isDisableType()
    {
        // With no panel or no card, the troop rule is treated as not blocking.
        if (battleLineupPanel == null || Cardvo == null)
        {
            return false;
        }
        return battleLineupPanel.IsDisableTroopType(Cardvo.FixedData.TroopType, Cardvo.FixedData.Provision);
    }

    /// <summary>
    /// 装备卡牌操作
    /// </summary>
    private void OnClickCard(GameObject go)
    {
        // 空卡 或 等待替换 不鸟它
        if (Cardvo == null || battleLineupPanel.waitEquip) return;

        // 检查排兵规则
        if (isDisableType())
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(battleLineupPanel.DisableTroopTips);
            return;
        }

        // Clears the red dot locally and tells the server through CG_CARD_REMOVE_RED_DOT, the same
        // as a long press does.
        if (Cardvo.CardRedHot.Equals((byte)1))
        {
            Cardvo.CardRedHot = 0;
            UpdateRedPoint(Cardvo.CardRedHot.Equals((byte)1));
            CardModel.Instance.CG_CARD_REMOVE_RED_DOT(Cardvo.CardModelId);
        }

        StrategosItemVO strategosItemVo = GlobalData.Strategosvo.CurrentStrategos;
        int cardsNumber = 0;
        // The slot-lock count comes from the embattle card list for local PVP and from the current
        // commander for every other battle type.
        if (GameCommonValue.Battle == BattleType.BATTLE_LOCAL_PVP)
        {
            cardsNumber = GlobalData.FairPlayingManager.GetCurEmbattle().cardsList.Count;
        }
        else
        {
            cardsNumber = strategosItemVo.CardsNumber;
        }

        // 锁定或已上阵 就返回
        if (CheckCardSlotIsLock(cardsNumber)) return;

        List<object> lineupCards = new List<object>();
        switch (GameCommonValue.Battle)
        {
            case BattleType.BATTLE_CITY_WAR: // 据点战防守布阵
                lineupCards = strategosItemVo.GetHoldCardList();
                break;
            case BattleType.BATTLE_LOCAL_PVP:  // 本地3V3PVP防守布阵
                lineupCards = GlobalData.FairPlayingManager.GetCurEmbattle().curCardList.Select(x => (object)x).ToList();
                // For local PVP the embattle's own commander replaces the current one, so
                // CheckCardCanConfig uses its level and grid.
                strategosItemVo = GlobalData.FairPlayingManager.GetCurEmbattle().curStrategos;
                break;
            default: // 普通布阵
                lineupCards = strategosItemVo.GetCardList();
                break;
        }

        if (!CheckCardCanConfig(strategosItemVo)) return;

        // 是否已经租用佣兵
        if (Cardvo.Id > 0 && Cardvo.IsRent == 0)
        {
            RentMercenary();
            return;
        }
        if (!CheckCardMaxConfig(lineupCards)) return;

        if (GameCommonValue.Battle == BattleType.BATTLE_CITY_WAR)
        {
            // The configured value under key 1901 is used as the vitality each placement costs. A
            // shortage opens the vitality panel for this card instead of placing it.
            int consumeVit = int.Parse(GlobalData.CommonValue.GetValue(1901));
            if (Cardvo.realVitality < consumeVit)
            {
                CityWarVitalityPanel panel = WindowStack.Instance.OpenWindow(WindowResId.CityWarVitalityPanel, battleLineupPanel, false) as CityWarVitalityPanel;
                panel.GetVitalityPanel(Cardvo.CardModelId);
                return;
            }
            // Deducts locally and recomputes the shown value. Example: origin 80, change 0 and
            // cost 20 give change -20 and realVitality 60.
            Cardvo.changeVitality -= consumeVit;
            Cardvo.realVitality = Cardvo.orginVitality + Cardvo.changeVitality;
        }

        switch (GameCommonValue.Battle)
        {
            case BattleType.BATTLE_CITY_WAR: // 据点战防守布阵
                BattleLineDataModel.Instance.EmbattleWithOutMercenary(strategosItemVo.StrategosId, Cardvo, lineupCards, true);
                break;
            case BattleType.BATTLE_LOCAL_PVP: // 本地3V3PVP防守布阵
                // Writes the card into the slot at index lineupCardCount, then sends the updated
                // embattle to the server.
                GlobalData.FairPlayingManager.GetCurEmbattle().curCardList[GlobalData.FairPlayingManager.GetCurEmbattle().lineupCardCount] = Cardvo;
                FairPlayingController.Instance.CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO();
                break;
            default: // 普通布阵
                BattleLineDataModel.Instance.EmbattleWithMercenary(strategosItemVo.StrategosId, Cardvo, lineupCards, true);
                break;
        }

        ShowConfigEffect();
        battleLineupPanel.OnStratEquipCard(this);
    }

    private void RentMercenary()
    {
        // Example: quality 3 and star 2 cost (3 + 2 + 10) * 2 = 30 gang coins, checked against the
        // gang's coin balance before asking.
        int cost = (Cardvo.CardQuality + Cardvo.CardStar + 10) * 2;
        if (GlobalData.GangDataMng.GetGangInfo().GangCoin < cost)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("lineup_gonghuibibuzhu"));
            return;
        }
        ApplicationGlobal.alert.Alert.ShowTwoButtonWin(string.Format(LS.StrWithCharp("gang_yongbingzuyong"), cost),
            delegate()
            {
                // Only the confirm button runs this; the panel performs the actual rental.
                battleLineupPanel.OnRentMercenary(this);
            },
            LS.Str("queren_18"));
    }

    internal void SetData(CardVO cardVO, LineupCardType cardType)
    {
        // A null card leaves the tile showing its previous data.
        if (cardVO == null) return;

        if (isInitialize == false)
        {
            Awake();
        }

        // 城战体力显示
        if (GameCommonValue.Battle == BattleType.BATTLE_CITY_WAR)
        {
            int consumeVit = int.Parse(GlobalData.CommonValue.GetValue(1901));
            NGUITools.SetActive(vitalitySlider.gameObject, true);
            lblActivityNum.text = cardVO.realVitality.ToString();
            // Vitality maps to 0 to 1 over 100, so 150 clamps to a full bar. The bar is gold when
            // vitality covers the cost and red otherwise.
            vitalitySlider.value = Mathf.Clamp01(Convert.ToSingle(cardVO.realVitality) / 100f);
            foreground.color = cardVO.realVitality >= consumeVit ? new Color(0.9411765f, 0.70980394f, 0.22352941f) : new Color(1, 0.2f, 0.1764706f);

            // 防守方卡牌先锋旗显示
            if (GlobalData.StrategosHoldCardList.Contains(cardVO.CardModelId))
            {
                NGUITools.SetActive(SpriteShield.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(SpriteShield.gameObject, false);
            }
        }
        else
        {
            NGUITools.SetActive(vitalitySlider.gameObject, false);
            NGUITools.SetActive(SpriteShield.gameObject, false);
        }

        cardvo = cardVO;
        type = cardType;
        gameObject.name = Cardvo.CardModelId.ToString();

        // 佣兵的阶
        lblGarde.gameObject.SetActive(cardType == LineupCardType.MERCENARY && cardVO.CardGrade > 0 ? true : false);
        lblGarde.text = "+" + cardVO.CardGrade;

        lblCost.text = Cardvo.FixedData.Provision.ToString();

        int iconAtlasType = Cardvo.FixedData.CardAtlasType;
        var isGoldCard = Cardvo.GetCardType() == CardDataType.CARD;    //金卡标记      
        SpriteProxy.SetCardSpriteProxy(spriteIcon, iconAtlasType);
        spriteIcon.spriteName = Cardvo.FixedData.CardId.ToString();
        spriteQuality.spriteName = ColorUtils.GetV5FightIconSpriteNameByQuality(Cardvo.CardQuality);

        stars.gameObject.SetActive(isGoldCard);
        // 卡牌星级：超过奖杯上限时改用钻石图标显示超出部分
        int cardCount = Cardvo.CardStar;
        if (isGoldCard)
        {
            for (int i = 1; i < 1 + starCount; i++)
            {
                // Example: CardStar 7 sets every slot to diamonds and shows slots 1 and 2;
                // CardStar 3 sets stars and shows slots 1 to 3.
                starsSprites[i].spriteName = cardCount > starCount ? "icon-zuanshi-d" : "icon-stars-d";
                starsSprites[i].gameObject.SetActive(cardCount > starCount ? i <= (cardCount - starCount) : i <= cardCount);
            }
        }

        int bgImg = 1002;

        NGUITools.SetActive(spriteSign.gameObject, cardvo.FixedData.BackGroundImage == bgImg ? true : false);

        // 是否上阵
        List<object> lineupCards = GetLineupCardsList();
        // Keeps only entries for this exact instance, meaning the same CardId and the same Id, to
        // count how often it is already placed.
        List<object> lineupCards2 = (from p in lineupCards where p != null && ((CardVO)p).FixedData.CardId == Cardvo.FixedData.CardId && ((CardVO)p).Id == Cardvo.Id select p).ToList();

        // 上阵次数 or 城占战占领一般武将突破条件或 不能排兵
        bool reachMaxConfig = lineupCards2.Count >= Cardvo.FixedData.MaxCount || cardVO.Id == 0 && cardVO.CardAcquire == 0 || (GameCommonValue.IsInCityWar && GlobalData.StrategosHoldCardList.Contains(cardVO.CardModelId)) ||  isDisableType();

        UpdateCardColor(reachMaxConfig ? blackColor : whiteColor);
        UpdateRedPoint(cardVO.CardRedHot.Equals((byte)1));
    }

    private List<object> GetLineupCardsList()
    {
        var lineupCardsTemp = new List<object>();
        switch (GameCommonValue.Battle)
        {
            case BattleType.BATTLE_CITY_WAR:    // 据点战防守布阵
                // Uses the same per-battle-type selection as OnClickCard, but always reads from
                // the current commander.
                lineupCardsTemp = GlobalData.Strategosvo.CurrentStrategos.GetHoldCardList();
                break;
            case BattleType.BATTLE_LOCAL_PVP:   // 本地PVP布阵
                lineupCardsTemp = GlobalData.FairPlayingManager.GetCurEmbattle().curCardList.Select(x => (object)x).ToList();
                break;
            default:
                lineupCardsTemp = GlobalData.Strategosvo.CurrentStrategos.GetCardList();
                break;
        }
        return lineupCardsTemp;
    }

    private void UpdateCardColor(Color color)
    {
        // Only these sprites are tinted; labels and the red dot keep their colours.
        spriteIcon.color = color;
        spriteQuality.color = color;
        spriteCost.color = color;
        spriteSign.color = color;
        for (int i = 1; i < starsSprites.Length; i++)
        {
            starsSprites[i].color = color;
        }
    }

    internal void UpdateData()
    {
        // Reapplies the stored card and type; if no card was ever set, SetData returns without
        // change.
        SetData(cardvo, type);
    }

    /// <summary>
    /// 是否显示红点
    /// </summary>
    /// <param name="isShow"></param>
    private void UpdateRedPoint(bool isShow)
    {
        NGUITools.SetActive(spriteRed, isShow);
    }

    //快速上阵
    public void LineupCard()
    {
        // Goes through the same checks as a tap, but without any press timing.
        OnClickCard(null);
    }

    public void SetParentControl(BattleLineupPanel par)
    {
        battleLineupPanel = par;
    }
}

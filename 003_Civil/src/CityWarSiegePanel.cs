/*
 * Shows one stronghold of a city war and lets the player attack it or, if they hold it, adjust its
 * defence or give it up. GetCityStrongholdData sends the request. The reply reaches SetHoldData
 * through a Messenger event, and SetHoldData fills the labels, the general list, the reward icons,
 * the cost line and the twelve defender slots, then switches between the siege view and the adjust
 * view. The attack cost comes from the stronghold's consume entry, and a purchase-success event
 * runs OnConsumeBuy again to redraw it. Attacking goes through the lineup window, which calls back
 * into Fight. Listeners and the countdown timer are released in Dispose.
 */
using System.Collections.Generic;
using Civil.Data;
using Card = Civil.Data.Card;
using UnityEngine;

public class CityWarSiegePanel : JallavanDialogBase
{
    private GameObject btnClose;
    private GameObject btnFight;
    private GameObject btnTips;
    private UIButton btnAdjust;
    private GameObject btnGiveUp;
    private GameObject itemPrefab;
    private GameObject parentObj;
    private GameObject siegeObj;
    private GameObject adjustObj;

    private Transform transDefendCard;
    private Transform transDefendCardParent;

    private UIGrid gridDefendCardParent;

    private UIPanel panelCardPreview;

    private UITexture textureIconBg;
    private UISprite castellanIcon;
    private UISprite generalIcon;
    private UISprite castellanFrame;
    private UISprite adjustFrame;
    private UILabel lblPower;
    private UILabel lblGeneralName;
    private UILabel lblCityName;
    private UILabel lblCost;
    private UILabel lblCastellanName;
    private UILabel lblGangName;
    private UILabel lblStrongHoldType;
    private UILabel lblProb;
    private UILabel lblGlod;
    private UILabel lblCrystal;
    private UILabel lblTimer;
    private UILabel lblHint;

    /// <summary>
    /// Row 2 of the common table. Its val is parsed into price, the batch size that OnClickFight
    /// rounds purchases up to.
    /// </summary>
    private CommonData priceData;

    private TimerTask timerTask;

    /// <summary>
    /// General ids allowed for this attack, refilled from each reply. An empty list blocks
    /// fighting.
    /// </summary>
    private List<int> listStrategos = new List<int>();

    private CitySystemItemVo citySystemItemVo;
    /// <summary>
    /// Only OnConsumeBuy sets this, and OnClickFight reads it, so the fight button depends on a
    /// reply having been handled first.
    /// </summary>
    private ConsumeItemStruct consumeItemStruct;

    private CardPrefabInfoManager cardInfoManager = null;

    /// <summary>
    /// Reward icons created by SetHoldArmy. They are destroyed and rebuilt on each reply.
    /// </summary>
    private List<GameObject> goList = new List<GameObject>();
    /// <summary>
    /// Twelve defender slots, created on the first reply and reused after that.
    /// </summary>
    private List<DefendCard> listDefendcard = new List<DefendCard>();

    private int price;

    private int currentCityId;
    private int curStrongholdId;

    /// <summary>
    /// End of the lineup-adjustment cooldown, on the server clock. UpdateTime divides the
    /// difference by 1000 to get seconds.
    /// </summary>
    private long endTimes;

    private CityWarStrongholdType CurStrongholdType;

    protected override void Initialize()
    {
        base.Initialize();

        btnClose = Find("Button_Back") as GameObject;
        btnFight = Find("Button_Fight") as GameObject;
        btnTips = Find("ButtonTips") as GameObject;

        siegeObj = Find("SiegeObj") as GameObject;
        adjustObj = Find("adjustEmbattleObj") as GameObject;

        btnAdjust = Find("adjustButton") as UIButton;
        btnGiveUp = Find("ButtonGiveUp") as GameObject;
        itemPrefab = Find("Item") as GameObject;
        parentObj = Find("StrongHoldObj") as GameObject;

        transDefendCard = (Find("CardItem") as GameObject).transform;
        transDefendCardParent = (Find("Cards") as GameObject).transform;

        gridDefendCardParent = transDefendCardParent.GetComponent<UIGrid>();

        panelCardPreview = Find("Panel_CardInfo") as UIPanel;

        textureIconBg = Find("textureIconBg") as UITexture;
        generalIcon = Find("Sprite_Icon") as UISprite;
        castellanIcon = Find("Sprite_CountryIcon") as UISprite;
        castellanFrame = Find("SpriteFrame") as UISprite;
        adjustFrame = Find("background") as UISprite;
        lblPower = Find("Label_Power") as UILabel;
        lblGeneralName = Find("generalName") as UILabel;
        lblCityName = Find("Label_Title") as UILabel;
        lblCost = Find("Label_Cost") as UILabel;
        lblCastellanName = Find("Label_Name") as UILabel;
        lblGangName = Find("lblGangName") as UILabel;
        lblStrongHoldType = Find("lblStrongHoldType") as UILabel;
        lblProb = Find("lblProb") as UILabel;
        lblGlod = Find("lblGlod") as UILabel;
        lblCrystal = Find("lblCrystal") as UILabel;
        lblTimer = Find("lblCountDown") as UILabel;
        lblHint = Find("lblhint") as UILabel;

        priceData = DATA.GetItemInFileById("common", 2) as CommonData;
        // int.Parse throws if the table value is not an integer.
        price = int.Parse(priceData.val);

        (Find("Label_Tip3") as UILabel).text = LS.Str("battlelineup_socre");
        (Find("Label_Tip2") as UILabel).text = LS.Str("city_war_zszr");
        (Find("lblBasis") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_31");
        (Find("lblExtra") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_32");
        (Find("Label") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_33");
        (Find("lblTimerTips") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_34");
        (Find("lblGiveUp") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_35");
        (Find("lblOutputTips") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_36");
        (Find("lblTips") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_38");
        

        UIEventListener.Get(btnClose).onClick = OnClickClose;
        UIEventListener.Get(btnFight).onClick = OnClickFight;
        UIEventListener.Get(btnTips).onClick = GetExplain;
        UIEventListener.Get(btnAdjust.gameObject).onClick = GetBattleLineUpPanel;
        UIEventListener.Get(btnGiveUp).onClick = OnGiveUpCity;

        // Both views start hidden. SetHoldData shows one of them once data arrives.
        siegeObj.SetActive(false);
        adjustObj.SetActive(false);

        Messenger.AddListener<C3036_GC_CITY_GET_STRONGHOLD_INFO>(CityWarEvent.CITY_GET_STRONGHOLD_INFO.ToString(), SetHoldData);
        Messenger.AddListener(CitySystemModuleEvent.CITY_FIGHT_CONSUME_BUY_SUCC.ToString(), OnConsumeBuy);
    }

    protected override void Dispose()
    {
        base.Dispose();

        // Stops the countdown loop that SetCountDown may have registered.
        TimerTaskManager.Instance.UnRegister(timerTask);
        Messenger.RemoveListener<C3036_GC_CITY_GET_STRONGHOLD_INFO>(CityWarEvent.CITY_GET_STRONGHOLD_INFO.ToString(), SetHoldData);
        Messenger.RemoveListener(CitySystemModuleEvent.CITY_FIGHT_CONSUME_BUY_SUCC.ToString(), OnConsumeBuy);
    }

    public void GetCityStrongholdData(int strongholdId)
    {
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        curStrongholdId = strongholdId;
        CitySystemDataModel.Instance.CG_CITY_GET_STRONGHOLD_INFO(strongholdId);
    }

    /// <summary>
    /// Builds the cost line as needed/owned, green when the owned amount covers the need and red
    /// otherwise. Counts of 10000 or more are shown as whole ten-thousands plus a unit suffix,
    /// truncated by integer division. For example, needing 25000 while owning 9999 shows 2 plus the
    /// suffix, then /9999.
    /// </summary>
    private void OnConsumeBuy()
    {
        string coststr = string.Empty;
        string costNumstr = string.Empty;
        int consumeId = GetConusumeId(curStrongholdId);
        // Only the first entry of the consume's item list counts as the cost.
        int itemId = GlobalData.ConsumeDataMng.GetConsumeById(consumeId).consume_items[0];
        consumeItemStruct = GlobalData.ConsumeDataMng.GetConsumeItemById(itemId);
        int ownitemnum = GlobalData.ItemDataMng.GetItemNumByModelId(consumeItemStruct.item_model_id);
        bool shortage = ownitemnum < consumeItemStruct.number;

        int costCount = consumeItemStruct.number;
        costNumstr = costCount.ToString();
        if (costCount >= 10000)
        {
            costNumstr = (consumeItemStruct.number / 10000) + LS.Str("ex_c_city_war_ui_desc_39");
        }
        if (ownitemnum >= 10000)
        {
            coststr = costNumstr + "/" + (ownitemnum / 10000) + LS.Str("ex_c_city_war_ui_desc_39");
        }
        else
        {
            coststr = costNumstr + "/" + ownitemnum;
        }
        if (!shortage)
        {
            lblCost.text = Util.Instance.GetStringColor(coststr, ColorType.Green);
        }
        else
        {
            lblCost.text = Util.Instance.GetStringColor(coststr, ColorType.Red);
        }
    }

    /// <summary>
    /// Returns 0 when the stronghold table has no row for the id.
    /// </summary>
    private int GetConusumeId(int strongholdId)
    {
        object obj = DATA.GetItemInFileById("city_war_stronghold", strongholdId);
        if (obj == null)
        {
            return 0;
        }
        City_war_strongholdData itemData = obj as City_war_strongholdData;
        return itemData.attackConsumeId;
    }

    private void OnClickClose(GameObject go)
    {
        Close();
    }

    /// <summary>
    /// The checks run in order: a stronghold held by the player's own gang is refused, and a palace
    /// also needs at least one defend. Next come the limit of 3 held strongholds and a non-empty
    /// general list. Only then are owned cost items compared to the need: enough opens the lineup,
    /// too few offers a purchase.
    /// </summary>
    private void OnClickFight(GameObject go)
    {
        if (CurStrongholdType == CityWarStrongholdType.PALACE)
        {
            if (IsCheckEqualGang())
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("ex_c_city_war_ui_desc_52"));
                return;
            }

            int defendCount = GlobalData.CitySystemVo.GetDefendNum();
            if (defendCount == 0)
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("ex_c_city_war_ui_desc_53"));
                return;
            }
        }
        else
        {
            if (IsCheckEqualGang())
            {
                ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("ex_c_city_war_ui_desc_54"));
                return;
            }
        }

        // A player who already holds 3 strongholds cannot attack another one.
        if (GlobalData.CitySystemVo.currentStrongholdCount == 3)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_CityWarSiege_2"));
            return;
        }

        if (listStrategos.Count == 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_CityWarSiege_3"));
            return;
        }
        int ownedCount = GlobalData.ItemDataMng.GetItemNumByModelId(consumeItemStruct.item_model_id);

        if (listStrategos.Count > 0 && ownedCount >= consumeItemStruct.number)
        {
            // The lineup window later invokes Fight through StartFightFun, which sends the attack
            // and closes this panel.
            GlobalData.StartFightFun = Fight;
            GameCommonValue.Battle = BattleType.CITY_WAR_FIGHT;
            ApplicationGlobal.gameController.LastSceneWindow = WindowResId.CityInnerCallBackPanel;
            CityInnerCallBackPanel.citySystemItemVo = citySystemItemVo;
            BattleLineupPanel panel = WindowStack.Instance.OpenWindow(WindowResId.BattleLineupPanel, this, false) as BattleLineupPanel;
            panel.SetPanelInCityWarSiege(listStrategos);

        }
        else if (ownedCount < consumeItemStruct.number)
        {
            // Purchases are rounded up to whole batches of price. Needing 250 more with a price of
            // 100 gives ceil(2.5) = 3 batches, so endnum is 300, the amount sent if the player
            // confirms.
            int buyNum = consumeItemStruct.number - ownedCount;
            int payNum = (int)System.Math.Ceiling(buyNum * 1.0f / price);
            int endnum = payNum * price;
            string message = string.Format(LS.StrWithCharp("file_cs_CityWarSiege_5"), payNum, endnum);

            ApplicationGlobal.alert.Alert.ShowTwoButtonWin(message, delegate
                {
                    CitySystemDataModel.Instance.CG_FIGHT_CONSUME_BUY(endnum);
                }, LS.Str("queren_23"));
        }
    }

    /// <summary>
    /// True only when the holder's gang id is positive and equals the player's gang id, so a holder
    /// with gang 0 never matches. An unknown stronghold returns false.
    /// </summary>
    private bool IsCheckEqualGang()
    {
        bool IsEqual = false;
        CityWarStrongHoldVo strongholdVo = GlobalData.CitySystemVo.GetStrongHoldDataById(curStrongholdId);
        if (strongholdVo != null)
        {
            long gangId = GlobalData.GangDataMng.gangId;
            if (strongholdVo.gangId > 0 && gangId == strongholdVo.gangId)
            {
                IsEqual = true;
            }
        }
        return IsEqual;
    }

    private void GetExplain(GameObject go)
    {
        CommonRulePanel panel = WindowStack.Instance.OpenWindow(WindowResId.CommonRulePanel, this, false) as CommonRulePanel;

        string[] Titles = new string[]
        	{
                "city_war_reward_title_1"
            };
        string[] Contents = new string[]
			{
                "city_war_reward_desc_1"
			};
        panel.SetDesData(Titles, Contents, LS.Str("ex_c_city_war_ui_desc_3"));
    }

    private void GetBattleLineUpPanel(GameObject go)
    {
        CityWarLineupPanel panel = WindowStack.Instance.OpenWindow(WindowResId.CityWarLineupPanel, this, true) as CityWarLineupPanel;
        panel.SetDefendLineUp(curStrongholdId);
    }

    private void OnGiveUpCity(GameObject go)
    {
        // Asks for confirmation first. On accept it sends the give-up request and closes without
        // waiting for a reply.
        ApplicationGlobal.alert.Alert.ShowTwoButtonWin(string.Format(LS.Str("city_war_qc_info"), citySystemItemVo.BaseData.name), delegate
            {
                CitySystemDataModel.Instance.CG_GIVE_UP_STRONGHOLD(curStrongholdId);
                Close();
            }, LS.Str("queren_22"));
    }

    /// <summary>
    /// Order matters here: curStrongholdId and CurStrongholdType are set before SetStrongholdInfo,
    /// SetHoldArmy and OnConsumeBuy run, because those read them to look up table rows and to
    /// darken palace icons.
    /// </summary>
    private void SetHoldData(C3036_GC_CITY_GET_STRONGHOLD_INFO data)
    {
        curStrongholdId = data.id;
        // The city comes from the globally stored city-war city id, not from the reply. It must
        // exist in CityDictionary, or the indexer throws.
        currentCityId = GlobalData.CitySystemVo.CityWarCityId;
        GlobalData.CitySystemVo.currentStrongholdId = data.id;
        citySystemItemVo = GlobalData.CitySystemVo.CityDictionary[currentCityId];
        CurStrongholdType = (CityWarStrongholdType)data.strongholdType;
        SetSiegeInfo(CurStrongholdType);
        // A playerId of 0 marks a holder that is not a player, whose name is passed through
        // LS.StrWithCharp. Any other name is shown as it arrives.
        lblCastellanName.text = data.playerId == 0 ? LS.StrWithCharp(data.name) : data.name.ToString();
        lblPower.text = data.sword.ToString();

        // addPercent is a fraction: 0.125 becomes 12.5 and prints as 12.5% with one decimal place.
        // Zero is coloured brown, and any other value thin yellow.
        string rate = System.Convert.ToDecimal(data.addPercent * 100).ToString("F1") + "%";
        lblProb.text = (data.addPercent == 0) ? Util.Instance.GetStringColor(rate, ColorType.Brown) : Util.Instance.GetStringColor(rate, ColorType.ThinYellow);
        
        generalIcon.spriteName = data.strategosId.ToString();
        lblGeneralName.text = GlobalData.Strategosvo.GetStrategosById(data.strategosId).BaseData.Name;
        castellanIcon.spriteName = Util.Instance.GetPlayerIcon(data.iconId);
        if (!string.IsNullOrEmpty(data.gangName))
        {
            lblGangName.text = "[" + data.gangName + "]";
        }
        SetStrategosList(data.strategosIdList);
        SetStrongholdInfo();
        
        OnConsumeBuy();
        UpdateDefendCard(data.cardList);
        SetStronghold(data.strongholdType);

        // The holder sees the give-up and adjust controls along with the cooldown countdown.
        // Anyone else sees the siege view, and no countdown starts.
        if (GlobalData.PlayerVo.IsMyPlayer(data.playerId))
        {
            btnGiveUp.gameObject.SetActive(true);
            adjustObj.gameObject.SetActive(true);
            siegeObj.SetActive(false);

            endTimes = data.embattleCdEndTime;
            SetCountDown();
        }
        else
        {
            btnGiveUp.gameObject.SetActive(false);
            siegeObj.SetActive(true);
            adjustObj.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Picks the hint text by stronghold type. Any other type leaves the previous hint in place.
    /// </summary>
    private void SetSiegeInfo(CityWarStrongholdType strongholdType)
    {
        if (strongholdType == CityWarStrongholdType.STRONGHOLD)
        {
            lblHint.text = LS.Str("ex_c_city_war_ui_desc_60");
        }
        else if (strongholdType == CityWarStrongholdType.GATE)
        {
            lblHint.text = LS.Str("ex_c_city_war_ui_desc_59");
        }
        else if (strongholdType == CityWarStrongholdType.PALACE)
        {
            lblHint.text = LS.Str("ex_c_city_war_ui_desc_37");
        }
    }

    private void SetStrategosList(listStrategosId[] data)
    {
        listStrategos.Clear();
        for (int i = 0, j = data.Length; i < j; i++)
        {
            listStrategos.Add(data[i].strategosId);
        }
    }

    /// <summary>
    /// Sets the type label, title and background icon by stronghold type. An unmatched type changes
    /// none of them.
    /// </summary>
    private void SetStronghold(int strongholdType)
    {
        TextureProxy proxy = TextureProxy.GetProxy(textureIconBg);
        switch ((CityWarStrongholdType)strongholdType)
        {
            case CityWarStrongholdType.STRONGHOLD:
                lblStrongHoldType.text = LS.Str("ex_c_city_war_ui_desc_46");
                lblCityName.text = LS.Str("ex_c_city_war_ui_desc_47");
                proxy.SetTextureName("Texture/v7smalltex/icon_chengzhan_touxiang-judian");
                break;
            case CityWarStrongholdType.GATE:
                lblStrongHoldType.text = LS.Str("ex_c_city_war_ui_desc_48");
                lblCityName.text = LS.Str("ex_c_city_war_ui_desc_49");
                proxy.SetTextureName("Texture/v7smalltex/icon_chengzhan_touxiang-chengmen");
                break;
            case CityWarStrongholdType.PALACE:
                lblStrongHoldType.text = LS.Str("ex_c_city_war_ui_desc_50");
                lblCityName.text = LS.Str("ex_c_city_war_ui_desc_51");
                proxy.SetTextureName("Texture/v7smalltex/icon_biwu_touxiang-d");
                break;
        }
    }

    private void SetStrongholdInfo()
    {
        object obj = DATA.GetItemInFileById("city_war_stronghold", curStrongholdId);
        if (obj == null)
        {
            return;
        }
        City_war_strongholdData itemData = (City_war_strongholdData)obj;
        lblCrystal.text = itemData.crystal.ToString();
        lblGlod.text = itemData.gold.ToString();
        // iconList is comma-separated, and each piece becomes the suffix of one icon's sprite
        // name.
        string[] iconnum = itemData.iconList.Split(',');

        SetHoldArmy(iconnum);
    }

    private void SetHoldArmy(string[] strList)
    {
        // Old icons are destroyed before the rebuild so that repeated replies do not stack them.
        for (int i = 0, imax = goList.Count; i < imax; i++)
        {
            DestroyImmediate(goList[i]);
        }

        goList.Clear();

        for (int i = 0, imax = strList.Length; i < imax; i++)
        {
            GameObject go = NGUITools.AddChild(parentObj, itemPrefab);
            go.SetActive(true);
            Transform trans = go.transform;
            UISprite frame = trans.Find("Sprite").GetComponent<UISprite>();
            UISprite flag = trans.Find("strongholdType").GetComponent<UISprite>();
            flag.spriteName = "icon_chengzhan_" + strList[i];
            frame.gameObject.SetActive(false);
            // Icons fill two rows, column by column, with columns 80 apart: i=0 sits at x 0, i=1
            // at x 0 lowered by 68, i=2 at x 80, and i=3 at x 80 lowered by 68.
            if (i % 2 == 0)
            {
                go.transform.localPosition = new Vector2(i / 2 * 80, go.transform.localPosition.y);
            }
            else
            {
                go.transform.localPosition = new Vector2(i / 2 * 80, go.transform.localPosition.y - 68);
            }

            if (CurStrongholdType == CityWarStrongholdType.PALACE)
            {
                // With 5 icons and a defend count of 2, icons 3 and 4 are darkened; a count of 0
                // darkens none. For other stronghold types the frame stays hidden and the colour
                // is left as it is.
                int defendCount = GlobalData.CitySystemVo.GetDefendNum();
                // On a palace the last defendCount icons are darkened and framed, defendCount being
                // the player's defend count.
                if (i >= imax - defendCount)
                {
                    frame.gameObject.SetActive(true);
                    flag.color = Color.black;
                }
                else
                {
                    frame.gameObject.SetActive(false);
                    flag.color = Color.white;
                }
            }

            goList.Add(go);
        }
    }

    /// <summary>
    /// Any earlier loop is unregistered first so that repeated replies do not run two timers. The
    /// time is then updated at once and repeated by the loop with interval 1.
    /// </summary>
    private void SetCountDown()
    {
        TimerTaskManager.Instance.UnRegister(timerTask);
        UpdateTime();
        timerTask = TimerTaskManager.Instance.RegisterLoop(UpdateTime, 1);
    }

    private void UpdateTime()
    {
        // At zero or below, the adjust button is enabled again and the timer is hidden. Otherwise
        // the button's collider is disabled, its frame is darkened and the countdown is shown.
        long time = (endTimes - TimeManager.Instance.ServerTimeNow) / 1000;
        if (time <= 0)
        {
            adjustFrame.color = Color.white;
            btnAdjust.GetComponent<BoxCollider>().enabled = true;//设置按钮是否可以点击
            lblTimer.gameObject.SetActive(false);
            return;
        }
        lblTimer.gameObject.SetActive(true);
        btnAdjust.GetComponent<BoxCollider>().enabled = false;
        adjustFrame.color = Color.black;
        string countDown = GameUtils.GetStringTime((int)time,2);
        lblTimer.text = countDown;
    }

    /// <summary>
    /// Slots past the reply's card count are cleared with null. Cards past the twelfth are not
    /// shown.
    /// </summary>
    private void UpdateDefendCard(object[] cardObj)
    {
        if (listDefendcard.Count == 0)
        {
            for (int i = 0; i < 12; i++)
            {
                var go = NGUITools.AddChild(transDefendCardParent.gameObject, transDefendCard.gameObject);
                NGUITools.SetActive(go, true);
                go.name = i.ToString();
                DefendCard card = new DefendCard(go.transform, OnPressCard);
                listDefendcard.Add(card);
            }
            gridDefendCardParent.Reposition();
        }
        for (int j = 0; j < 12; j++)
        {
            if (j < cardObj.Length)
            {
                // An entry that is not a CityListCard arrives as null through the as cast, so that
                // slot is cleared.
                CityListCard cityListCard = cardObj[j] as CityListCard;
                listDefendcard[j].SetCardListData(cityListCard);
            }
            else
            {
                listDefendcard[j].SetCardListData(null);
            }
        }
    }

    private void Fight()
    {
        GlobalData.CitySystemVo.SetGangIcon();
        CitySystemDataModel.Instance.CG_ATTACK_CITY(curStrongholdId);
        Close();
    }

    /// <summary>
    /// A press shows the preview and a release hides it. Empty slots pass null and are ignored.
    /// </summary>
    private void OnPressCard(Card.CardVO cardvo, bool state)
    {
        if (cardvo == null)
        {
            return;
        }

        if (state)
        {
            AudioManager.Play(AudioEnum.Audio_Tips_Window);

            ShowCardPreview(cardvo);
        }
        else
        {
            AudioManager.Play(AudioEnum.Audio_Close_Button_Click);

            HideCardPreview();
        }
    }

    private void ShowCardPreview(Card.CardVO cardVo)
    {
        // The preview page is instantiated once under the preview panel and reused for later
        // cards.
        if (cardInfoManager == null)
        {
            GameObject CardInfoPage = ResourceLoader.Instantiate(Util.Instance.cardPrefabPath, panelCardPreview.gameObject);
            cardInfoManager = CardInfoPage.GetComponent<CardPrefabInfoManager>();
        }
        cardInfoManager.UpdateInfo(cardVo, 1, 1);
        NGUITools.SetActive(panelCardPreview.gameObject, true);
    }

    private void HideCardPreview()
    {
        NGUITools.SetActive(panelCardPreview.gameObject, false);
    }
}

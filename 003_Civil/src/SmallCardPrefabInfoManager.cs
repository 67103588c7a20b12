/*
 * Drives a single small card tile. UpdateInfo takes a CardVO and sets the icon, quality frame,
 * name, type icon, stars, advancement material slots, fragment progress and badges, branching on
 * ownership (CardAcquire) and on State(). A click on the tile uses the same fields to choose
 * between a get-way panel, a property panel, a magic panel or a convert request. UI references are
 * looked up once in InitUI, called from Awake or lazily from UpdateInfo. The nested SmallMaterial
 * wraps one material slot. Those slots are built by UpdateAdvanceItems and later read by
 * GetCardState, so the call order inside UpdateInfo matters.
 */
using System.Collections.Generic;
using Civil.Config;
using UnityEngine;
using Civil.Const;
using Civil.Data;
using Civil.Data.Card;
using DestMath;

public class SmallCardPrefabInfoManager : MonoBehaviour
{
    /// <summary>
    /// MaxStar comes from common value 701 and MaxQuality from the first field of common value 501;
    /// GetCardState uses both to decide the can-upgrade badge.
    /// </summary>
    private int MaxStar;
    private int MaxQuality = 0;
    /// <summary>
    /// Lets UpdateInfo run InitUI itself when it is called before Awake, so the lookups run only
    /// once.
    /// </summary>
    private bool isInit = false;

    private UISprite spriteIcon;
    private UISprite spriteQuality;
    private UISprite spriteType;
    private UISprite spriteCanDo;
    private UISprite spriteNew;
    private UISprite spriteTypeBg;
    private UISprite spriteMask;
    private UISprite spriteSelect;
    private UISprite spriteCanCreate;
    private UISprite spriteConsume;
    private UISprite typeBg;

    /// <summary>
    /// Filled lazily by UpdateStar from the children Star0 to Star4.
    /// </summary>
    private List<UISprite> listStar;
    private Transform transStars;
    private Transform transformStarParent;
    private Transform transMaterials;
    private Transform transformMaterial;

    private UILabel consumeTex;
    private UILabel labelName;
    private UILabel levelUpMissTex;
    private UILabel canCreateTex;
    private UILabel skillInfo;

    private UIProgressBar proBarLevelUpMiss;
    /// <summary>
    /// Holds one entry per consume item of the shown card; it stays null until an owned troop card
    /// has been shown on this tile.
    /// </summary>
    private List<SmallMaterial> listMaterial;
    public CardVO cardVo;
    /// <summary>
    /// Both managers must be assigned before the tile is clicked, because OnClickCard opens its
    /// windows over their panels.
    /// </summary>
    public CardTroopPanelManager cardTroopPanelManager;
    public CardSkillPanelManager cardSkillPanelManager;
    #region Mono
    void Awake()
    {
        InitUI();
    }
    #endregion

    #region 私有方法
    /// <summary>
    /// Every path looked up here must exist in the prefab; a missing child makes GetComponent throw
    /// on the null result of Find.
    /// </summary>
    private void InitUI()
    {
        spriteIcon = transform.Find("Sprite_Icon").GetComponent<UISprite>();
        spriteQuality = transform.Find("Sprite_Quality").GetComponent<UISprite>();
        spriteType = transform.Find("Sprite_Type_BG/Sprite_Type").GetComponent<UISprite>();
        typeBg = transform.Find("Sprite_Type_BG/Sprite").GetComponent<UISprite>();
        spriteCanDo = transform.Find("Sprite_CanDo").GetComponent<UISprite>();
        spriteNew = transform.Find("Sprite_NewCard").GetComponent<UISprite>();
        spriteCanCreate = transform.Find("Sprite_CanCreate").GetComponent<UISprite>();
        spriteTypeBg = transform.Find("Sprite_Type_BG").GetComponent<UISprite>();
        spriteMask = transform.Find("Sprite_Mask").GetComponent<UISprite>();
        spriteSelect = transform.Find("Sprite_select").GetComponent<UISprite>();
        spriteConsume = transform.Find("Sprite_Consume").GetComponent<UISprite>();

        transStars = this.transform.Find("Stars");
        transformStarParent = transStars.Find("Stars");
        transMaterials = this.transform.Find("Materials");
        transformMaterial = transMaterials.Find("Material");


        proBarLevelUpMiss = transform.Find("Progress Bar_LevelUp_Miss").GetComponent<UIProgressBar>();

        consumeTex = transform.Find("Label_Consume").GetComponent<UILabel>();
        labelName = transform.Find("Label_Name").GetComponent<UILabel>();
        levelUpMissTex = transform.Find("Label_LevelUp_Miss").GetComponent<UILabel>();
        canCreateTex = transform.Find("Label_CanCreate").GetComponent<UILabel>();
        canCreateTex.text = LS.Str("troop_click_get");

        // int.Parse throws if the configured value is not a plain integer.
        MaxStar = int.Parse(GlobalData.CommonValue.GetValue(701));
        MaxQuality = GetMaxQuality();

        // The whole tile is the click target, not any single sprite.
        UIEventListener.Get(this.gameObject).onClick = OnClickCard;
        skillInfo = transform.Find("Label_SkillInfo").GetComponent<UILabel>();

        isInit = true;
    }
    /// <summary>
    /// The checks run in order: State() 0 is tested before ownership, so a card with State() 0
    /// opens the get-way panel even when CardAcquire is 1. State() 1 is reached only when none of
    /// the earlier branches matched. The method needs cardVo to have been set by UpdateInfo first.
    /// </summary>
    private void OnClickCard(GameObject go)
    {
        if (cardVo.State() == 0 && cardVo.GetCardType() == CardDataType.MAGIC_CARD)
        {
            AudioManager.Play(AudioEnum.Audio_Popup_Window);
            var window = WindowStack.Instance.OpenWindow(WindowResId.CardGetWayPanel, cardSkillPanelManager.skillCardPanel, false) as CardGetWayPanel;
            window.ShowGetWayPanel(cardVo, true, true);
        }
        else if (cardVo.State() == 0 && cardVo.GetCardType() == CardDataType.TROOP_CARD)
        {
            AudioManager.Play(AudioEnum.Audio_Popup_Window);
            var window = WindowStack.Instance.OpenWindow(WindowResId.CardGetWayPanel, cardTroopPanelManager.troopCardPanl, false) as CardGetWayPanel;
            window.ShowGetWayPanel(cardVo, true, true);
        }
        else if (cardVo.CardAcquire == 1 && cardVo.GetCardType() == CardDataType.TROOP_CARD)
        {
            // Viewing an owned card for the first time clears its new flag and hides the badge on
            // this tile straight away.
            if (cardVo.IsNew)
            {
                cardVo.IsNew = false;
                NGUITools.SetActive(spriteNew.gameObject, false);

            }
            AudioManager.Play(AudioEnum.Audio_Popup_Window);
            var window = WindowStack.Instance.OpenWindow(WindowResId.CardPropertyPanel, cardTroopPanelManager.troopCardPanl, true) as CardPropertyPanel;
            window.ShowCardProperyPanel(cardVo);
        }
        else if (cardVo.CardAcquire == 1 && cardVo.GetCardType() == CardDataType.MAGIC_CARD)
        {
            if (cardVo.IsNew)
            {
                cardVo.IsNew = false;
                NGUITools.SetActive(spriteNew.gameObject, false);
            }
            AudioManager.Play(AudioEnum.Audio_Tips_Window);
            var window = WindowStack.Instance.OpenWindow(WindowResId.CardMagicPanel, cardSkillPanelManager.skillCardPanel, false) as CardMagicPanel;
            // The magic panel gets its parent panel assigned after it opens, before it is filled.
            window.posCardPanel = cardSkillPanelManager.skillCardPanel;
            window.ShowMagicCardPanel(cardVo);
        }
        else if (cardVo.State() == 1)
        {
            //消解卡牌
            cardVo.GetPass = 3;
            AudioManager.Play(AudioEnum.Audio_Noraml_Pumping_Card);
            CardModel.Instance.CG_CARD_CONVERT(cardVo.CardModelId);
        }
    }
    #endregion

    #region public
    /// <summary>
    /// Null input is ignored. SetCardAcquire runs before GetCardState because it calls
    /// UpdateAdvanceItems, which builds listMaterial, and GetCardState reads that list.
    /// </summary>
    public void UpdateInfo(CardVO cardData)
    {
        if (cardData == null)
        {
            return;
        }
        if (!isInit)
        {
            InitUI();
        }
        cardVo = cardData;
        // The tile object is renamed to the card id.
        this.gameObject.name = cardVo.FixedData.CardId.ToString();
        int atlasType = cardVo.FixedData.CardAtlasType;
        SpriteProxy.SetCardSpriteProxy(spriteIcon, atlasType);
        spriteIcon.spriteName = cardVo.FixedData.CardId.ToString();
        spriteQuality.spriteName = Util.Instance.GetItemFrameSpriteNameByQualityV6(cardVo.CardQuality);

        //预存，消耗,名称
        consumeTex.text = cardVo.FixedData.Provision.ToString();

        // A nonzero grade adds a suffix: grade 2 on a card named Name shows Name+2, with both
        // parts coloured by quality.
        if (cardVo.CardGrade == 0)
            labelName.text = Util.Instance.GetColorByQuality(cardVo.FixedData.Name, (int)cardVo.CardQuality);
        else
            labelName.text = Util.Instance.GetColorByQuality(cardVo.FixedData.Name, (int)cardVo.CardQuality) +
                Util.Instance.GetColorByQuality("+" + cardVo.CardGrade, (int)cardVo.CardQuality);

        // For card types other than troop and magic, the type icon keeps its previous sprite.
        if (cardVo.GetCardType() == CardDataType.TROOP_CARD)
        {
            var typeStr = string.Empty;
            typeStr = GetCardTroopType(cardVo.FixedData.TroopType);
            spriteType.spriteName = typeStr;
            NGUITools.SetActive(skillInfo.gameObject, false);
        }
        else if (cardVo.GetCardType() == CardDataType.MAGIC_CARD)
        {
            spriteType.spriteName = "card-icon-9";
        }

        //如果是玩家拥有的卡片
        SetCardAcquire();

        //可合成 和 消耗可兑换时显示
        NGUITools.SetActive(spriteCanCreate.gameObject, cardVo.State() == 1);
        // Both the create sprite and its label depend only on State() being 1, whether or not the
        // card is owned.
        NGUITools.SetActive(canCreateTex.gameObject, cardVo.State() == 1);

        GetCardState();

    }

    /// <summary>
    /// Troop types 1 to 8 map to icon names; 0, 9, 10, 11 and any other value give an empty string.
    /// </summary>
    private string GetCardTroopType(int cardType)
    {
        string insideStr = string.Empty;

        switch (cardType)
        {
            case 0:
                break;
            case 1:
                //远程
                insideStr = "card-icon-5";
                break;
            case 2:
                //刺客
                insideStr = "card-icon-4";
                break;
            case 3:
                insideStr = "card-icon-7";
                break;
            case 4:
                insideStr = "card-icon-3";
                break;
            case 5:
                //破阵
                insideStr = "card-icon-2";
                break;
            case 6:
                //啸卡burst
                insideStr = "card-icon-1";
                break;
            case 7:
                //毒
                insideStr = "card-icon-6";
                break;
            case 8:
                //鬼(忍)
                insideStr = "card-icon-8";
                break;
            case 9:
                //混合
                break;
            case 10:
                //未知
                break;
            case 11:
                //隐藏
                break;
        }
        return insideStr;
    }

    /// <summary>
    /// CardAcquire 1 shows the card in full colour with stars and materials for troop cards.
    /// CardAcquire 0 blacks the card out, forces the frame to quality 1 and shows fragment
    /// progress. Any other value leaves the tile as it was.
    /// </summary>
    private void SetCardAcquire()
    {
        switch (cardVo.CardAcquire)
        {

            case 1:

                #region card acquire have
                spriteIcon.color = Color.white;
                spriteConsume.color = Color.white;
                spriteTypeBg.color = Color.white;
                spriteType.color = Color.white;
                typeBg.color = Color.white;
                NGUITools.SetActive(spriteMask.gameObject, false);
                NGUITools.SetActive(spriteSelect.gameObject, false);
                if (cardVo.GetCardType() == CardDataType.TROOP_CARD)
                {
                    NGUITools.SetActive(transStars.gameObject, true);
                    NGUITools.SetActive(transMaterials.gameObject, true);
                    NGUITools.SetActive(spriteTypeBg.gameObject, true);

                    // Owned troop cards get white stars, and the fragment progress is hidden for
                    // them.
                    UpdateStar(true);
                    //进阶材料
                    UpdateAdvanceItems();
                    NGUITools.SetActive(proBarLevelUpMiss.gameObject, false);
                    NGUITools.SetActive(levelUpMissTex.gameObject, false);
                }
                else if (cardVo.GetCardType() == CardDataType.MAGIC_CARD)
                {
                    NGUITools.SetActive(transStars.gameObject, false);
                    NGUITools.SetActive(transMaterials.gameObject, false);
                    NGUITools.SetActive(spriteTypeBg.gameObject, true);
                    NGUITools.SetActive(proBarLevelUpMiss.gameObject, false);
                    NGUITools.SetActive(levelUpMissTex.gameObject, false);
                    skillInfo.text = cardVo.FixedData.Info;
                    NGUITools.SetActive(skillInfo.gameObject, true);
                }
                #endregion
                break;
            case 0:

                #region card acquire no have
                spriteIcon.color = Color.black;
                spriteConsume.color = Color.black;
                spriteTypeBg.color = Color.black;
                spriteType.color = Color.black;
                typeBg.color = Color.black;
                spriteQuality.spriteName = Util.Instance.GetItemFrameSpriteNameByQualityV6(1);
                NGUITools.SetActive(spriteMask.gameObject, true);
                NGUITools.SetActive(transStars.gameObject, false);
                NGUITools.SetActive(transMaterials.gameObject, false);
                NGUITools.SetActive(spriteSelect.gameObject, false);
                //升阶碎片Num
                proBarLevelUpMiss.value = Mathf.Clamp01(System.Convert.ToSingle(cardVo.CardItemNum) / cardVo.RisingStarNum);
                // The label reads like 3/10, using the same two numbers as the bar.
                levelUpMissTex.text = cardVo.CardItemNum.ToString() + "/" + cardVo.RisingStarNum;
                if (cardVo.GetCardType() == CardDataType.TROOP_CARD)
                {
                    NGUITools.SetActive(spriteTypeBg.gameObject, true);
                    //态
                    switch (cardVo.State())
                    {
                        case 0:
                            NGUITools.SetActive(transStars.gameObject, true);
                            UpdateStar(false);
                            NGUITools.SetActive(proBarLevelUpMiss.gameObject, true);
                            NGUITools.SetActive(levelUpMissTex.gameObject, true);

                            break;
                        case 1:
                            //不守卡牌
                            NGUITools.SetActive(transStars.gameObject, true);
                            UpdateStar(false);
                            NGUITools.SetActive(proBarLevelUpMiss.gameObject, true);
                            NGUITools.SetActive(levelUpMissTex.gameObject, false);
                            NGUITools.SetActive(spriteSelect.gameObject, true);
                            break;
                    }
                }
                else if (cardVo.GetCardType() == CardDataType.MAGIC_CARD)
                {
                    NGUITools.SetActive(proBarLevelUpMiss.gameObject, false);
                    NGUITools.SetActive(levelUpMissTex.gameObject, false);
                    NGUITools.SetActive(spriteSelect.gameObject, false);
                    NGUITools.SetActive(spriteTypeBg.gameObject, true);
                    skillInfo.text = cardVo.FixedData.Info;
                    // For unowned magic cards, State() 0 shows the skill text, while State() 1
                    // hides it and shows the select sprite instead.
                    switch (cardVo.State())
                    {
                        case 0:
                            //未拥有
                            NGUITools.SetActive(skillInfo.gameObject, true);
                            break;
                        case 1:
                            //可以兑换
                            NGUITools.SetActive(skillInfo.gameObject, false);
                            NGUITools.SetActive(spriteSelect.gameObject, true);
                            break;
                    }
                }

                #endregion
                break;
        }
    }

    /// <summary>
    /// A new card hides both badges. Otherwise State() 1 shows spriteNew. Any other state requires
    /// both the card regeneration and fortification functions to be open. After that, a troop card
    /// shows the can-do badge when it can gain a star or a quality step, or when one of its
    /// material slots can be advanced or composed.
    /// </summary>
    private void GetCardState()
    {
        if (cardVo.IsNew)
        {
            NGUITools.SetActive(spriteNew.gameObject, false);
            NGUITools.SetActive(spriteCanDo.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(spriteNew.gameObject, false);
            NGUITools.SetActive(spriteCanDo.gameObject, false);
            if (cardVo.State() == 1)
            {
                //必须显示
                NGUITools.SetActive(spriteNew.gameObject,true);
            }
            else
            {
                if (!GlobalData.FunctionOpenVO.GetState(EFunctions.CARD_REGENERATION) || !GlobalData.FunctionOpenVO.GetState(EFunctions.FORTIFICATIONS))
                {
                    NGUITools.SetActive(spriteNew.gameObject, false);
                    NGUITools.SetActive(spriteCanDo.gameObject, false);
                    return;
                }
                if (cardVo.FixedData.CardType == CardDataType.TROOP_CARD)
                {
                    //卡牌可升星  或者可升阶
                    if ((cardVo.State() == 3 && cardVo.CardStar < MaxStar) || (cardVo.IsEquipFull() && cardVo.CardQuality < MaxQuality))//卡牌达到最大星级不可升星不显示
                    {
                        NGUITools.SetActive(spriteCanDo.gameObject, true);
                    }
                    else if (listMaterial == null)
                    {
                        return;
                    }
                    else
                    {
                        // Slots whose item the card already holds at that index are skipped. The
                        // first slot whose CalItemState is 1 or 2 shows the badge and ends the
                        // scan; -1, 0 and any other value move on to the next slot.
                        for (int i = 0, count = listMaterial.Count; i < count; i++)
                        {
                            bool ifTake = cardVo.ItemIsTake(listMaterial[i].itemVo.itemModelId, i);
                            if (ifTake)
                                continue;

                            bool isBreak = false;
                            int itemStatue = Util.Instance.CalItemState(listMaterial[i].itemVo.itemModelId, 1);
                            switch (itemStatue)
                            {
                                case -1:
                                    break;
                                case 0:
                                    break;
                                case 1:
                                    //可进阶
                                    NGUITools.SetActive(spriteCanDo.gameObject, true);
                                    isBreak = true;
                                    break;
                                case 2:
                                    //可合成
                                    NGUITools.SetActive(spriteCanDo.gameObject, true);
                                    isBreak = true;
                                    break;
                            }
                            if (isBreak) break;
                        }
                    }
                }
                else if (cardVo.FixedData.CardType == CardDataType.MAGIC_CARD)
                {
                    NGUITools.SetActive(spriteCanDo.gameObject, false);
                }
            }

        }
    }

    /// <summary>
    /// Returns the first comma-separated field of common value 501: for 5,3 it returns 5. It
    /// returns 0 when the value is null, and int.Parse throws if the field is not an integer.
    /// </summary>
    private int GetMaxQuality()
    {
        string data = GlobalData.CommonValue.GetValue(501);
        if (data == null)
        {
            return 0;
        }
        string[] datas = data.Split(',');
        int value = int.Parse(datas[0]);
        return value;
    }

    /// <summary>
    /// The material slots are sized to the current card's consume list; slots are added or removed
    /// when a later card needs a different count.
    /// </summary>
    private void UpdateAdvanceItems()
    {
        // The consume entry is chosen by card id, current quality and grade, and the length of its
        // item list sets how many material slots are needed.
        int consumeId = GlobalData.CardBeginnerMng.GetConsumeIdByIdQuality(cardVo.FixedData.CardId, (byte)cardVo.CardQuality, cardVo.CardGrade);
        ConsumeStruct vo = GlobalData.ConsumeDataMng.GetConsumeById(consumeId);
        List<int> items = vo.consume_items;
        int count = items.Count;

        if (listMaterial == null)
        {
            listMaterial = new List<SmallMaterial>();
        }
        if (listMaterial.Count != count)
        {
            GameObject smallTrans = null;
            // Slots are named by their index, and SmallMaterial.UpdateInfo parses that name back
            // as the slot index for ItemIsTake.
            for (int i = listMaterial.Count; i < count; i++)
            {
                smallTrans = NGUITools.AddChild(transMaterials.gameObject, transformMaterial.gameObject);
                NGUITools.SetActive(smallTrans, true);
                smallTrans.name = i.ToString();
                SmallMaterial s = new SmallMaterial(smallTrans.transform);
                listMaterial.Add(s);
            }
            // Surplus slots are destroyed from the end, so the remaining names still match their
            // indexes.
            while (listMaterial.Count > count)
            {
                int last = listMaterial.Count - 1;
                NGUITools.Destroy(listMaterial[last].transform.gameObject);
                listMaterial.RemoveAt(last);
            }
            // The template is hidden again and the grid repositioned, but only when the slot count
            // actually changed.
            NGUITools.SetActive(transformMaterial.gameObject, false);
            transMaterials.GetComponent<UIGrid>().Reposition();
        }

        if (count > 0)
        {
            NGUITools.SetActive(transMaterials.gameObject, true);
            // Slot i shows the item model of items[i]; this relies on the list size having just
            // been matched to count.
            for (int i = 0, len = listMaterial.Count; i < len; i++)
            {
                listMaterial[i].UpdateInfo(GlobalData.ConsumeDataMng.GetConsumeItemById(items[i]).item_model_id, cardVo);
            }
        }
        else
        {
            NGUITools.SetActive(transMaterials.gameObject, false);
        }
    }

    /// <summary>
    /// Exactly five star sprites are used. Up to 5 stars, that many star icons are shown. Above 5,
    /// the diamond icon replaces the star and curStar - 5 are shown: 7 stars give 2 diamonds and 3
    /// stars give 3 stars. Owned cards get white icons and unowned cards black ones.
    /// </summary>
    private void UpdateStar(bool isOwn)
    {
        if (listStar == null)
        {
            listStar = new List<UISprite>();
            for (int i = 0; i < 5; i++)
            {
                GameObject go = transformStarParent.Find("Star" + i).gameObject;
                UISprite star = go.GetComponent<UISprite>();
                listStar.Add(star);
            }
        }
        int curStar = cardVo.CardStar;
        for (int i = 0, len = listStar.Count; i < len; i++)
        {
            listStar[i].spriteName = curStar > 5 ? "icon-zuanshi-d" : "icon-stars-d";

            listStar[i].color = isOwn ? Color.white : Color.black;
            listStar[i].gameObject.SetActive(curStar > 5 ? (i < (curStar - 5)) : (i < curStar));
        }
    }

    #endregion

    #region 合成碎片
    /// <summary>
    /// A plain class, not a component, that holds one material slot's transform, its icon and add
    /// sprites, and the card and item it currently shows.
    /// </summary>
    public class SmallMaterial
    {
        public Transform transform;
        //icon
        public UISprite spriteIcon;
        public UISprite spriteAdd;
        public CardVO cardVo;
        public ItemVo itemVo;
        public int itemState;

        private readonly string greenAdd = "bth-jiahao";
        public SmallMaterial(Transform trans)
        {
            transform = trans;

            spriteIcon = transform.Find("Sprite_Icon").GetComponent<UISprite>();
            spriteAdd = transform.Find("Sprite_Add").GetComponent<UISprite>();
        }

        /// <summary>
        /// Null cards are ignored. If the player owns the item, the add sprite is shown. If not,
        /// the item's compose recipe is checked and the add sprite is shown only when HaveMaterial
        /// returns 1. Finally the icon is shown only if the card already holds this item in this
        /// slot, and in that case the add sprite is hidden.
        /// </summary>
        public void UpdateInfo(int itemModuleId, CardVO vo)
        {
            if (vo == null)
            {
                return;
            }
            this.cardVo = vo;
            itemVo = GlobalData.ItemDataMng.GetItemData(itemModuleId);
            int count = GlobalData.ItemDataMng.GetItemNumByModelId(itemVo.itemModelId);
            if (count > 0)
            {
                spriteAdd.spriteName = greenAdd;
                NGUITools.SetActive(spriteAdd.gameObject, true);
            }
            else
            {
                //state  -1 缺少  ; 0 不变色  ; 1变色
                int consumeId = GlobalData.CardItemComposeMng.GetCardItemComposeData(itemVo.itemModelId);
                itemState = HaveMaterial(consumeId);
                switch (itemState)
                {
                    case -1:
                        NGUITools.SetActive(spriteAdd.gameObject, false);
                        break;
                    case 0:
                        NGUITools.SetActive(spriteAdd.gameObject, false);
                        break;
                    case 1:
                        NGUITools.SetActive(spriteAdd.gameObject, true);
                        break;
                }
                spriteAdd.spriteName = greenAdd;

            }

            spriteIcon.spriteName = itemVo.icon.ToString();
            SpriteProxy.SetSpriteProxy(spriteIcon, itemVo.atlasType);
            // The slot index comes from the object name set by UpdateAdvanceItems, so int.Parse
            // throws on any slot that was renamed.
            bool isTake = cardVo.ItemIsTake(itemVo.itemModelId, int.Parse(transform.name));
            if (isTake)
                //所有已经装备的物品都为原图
            {
                NGUITools.SetActive(spriteIcon.gameObject, true);
                spriteIcon.color = Color.white;
                spriteIcon.color = new Color(spriteIcon.color.r, spriteIcon.color.g, spriteIcon.color.b, 1f);
                NGUITools.SetActive(spriteAdd.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(spriteIcon.gameObject, false);
            }
        }

        /// <summary>
        /// Returns -1 when the item has no compose recipe (consumeId -1). Otherwise it returns 1
        /// only if every ingredient's owned count meets its required number; a single shortfall,
        /// such as 3 owned of 5 needed, gives 0. An empty ingredient list gives 1.
        /// </summary>
        private int HaveMaterial(int consumeId)
        {
            if (consumeId == -1)
            {
                return -1;
            }
            ConsumeStruct vo = GlobalData.ConsumeDataMng.GetConsumeById(consumeId);
            int state = 1;
            List<int> items = vo.consume_items;
            for (int i = 0, count = items.Count; i < count; i++)
            {
                ConsumeItemStruct itemVo = GlobalData.ConsumeDataMng.GetConsumeItemById(items[i]);
                int itemNum = GlobalData.ItemDataMng.GetItemNumByModelId(itemVo.item_model_id);
                if (itemNum < itemVo.number)
                {
                    state = 0;
                }
            }
            return state;
        }
    }
    #endregion
}

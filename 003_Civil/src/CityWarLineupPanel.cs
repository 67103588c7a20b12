/*
 * Edits the defending lineup of one stronghold: a strategos plus an ordered row of card slots,
 * filled from the player's owned troop and skill cards. SetDefendLineUp requests the stronghold
 * data, and the GetStrongholdLineup message hands it to SetHoldData, which fills the header, the
 * slots and the owned-card grids. holdList must be set there before the card grids or filter
 * toggles do anything. Taps, drags and deletes arrive as Messenger events and are handled by
 * SelectCard, DragCard and DeleteCardFromLineup. map_selectCard counts each card's copies in the
 * slots, and Commit sends the leading run of filled slots after a confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Civil.Const;
using Civil.Data.Card;
using Civil.Logic.Card;
using Civil.Service;
using Civil.Data.Strategos;
using UnityEngine;

public class CityWarLineupPanel : JallavanDialogBase
{

    #region contro
    private UIButton btnChange, btnClear, btnCommit;
    private UIToggle toggleAll, toggleTroop, toggleSkill, toggleMercenary;
    private Transform transTroopLine, transSkillLine, transTroopParent, transSkillParent;
    private Transform transCardPreview, transCards, transLinpupItem, transLineupItemParent, transCardItem, pressCardTransform, transCollider;
    private UISprite spriteIcon;
    private UILabel lblPower, lblName, lblBtnAll, lblBtnSkill, lblBtnTroop;
    private UIGrid gridTroopParent, gridSkillParent, gridLineupItemParent;
    private GameObject btnClose;
    private UIScrollView scrollVieCards;
    #endregion

    /// <summary>
    /// Looks up every widget by name, sets the localized label texts, and creates the card preview
    /// from the shared card prefab under Panel_CardInfo. It then wires the button, toggle and
    /// Messenger handlers. The Messenger listeners added here are the ones Dispose removes, so a
    /// new subscription needs a matching removal there.
    /// </summary>
    protected override void Initialize()
    {
        base.Initialize();
        (Find("Label_Tip0") as UILabel).text = LS.Str("file_cs_ConquestLoadingControl_1");
        lblPower = (Find("Label_Power") as UILabel);
        lblName = (Find("Label_Name") as UILabel);
        spriteIcon = (Find("Sprite_StrategosIcon") as UISprite);
        btnChange = (Find("Button_Change") as UIButton);
        btnClear = (Find("Button_Clear") as UIButton);
        (Find("Button_Clear_Label") as UILabel).text = LS.Str("battlelineup_a_key_quit");
        btnCommit = (Find("Button_Commit") as UIButton);
        (Find("Button_Commit_Label") as UILabel).text = LS.Str("gang_certain");
        transLinpupItem = (Find("CityWarLineupCardItem") as GameObject).transform;
        gridLineupItemParent = (Find("LineupCardList") as UIGrid);
        transLineupItemParent = gridLineupItemParent.transform;
        transCardPreview = (Find("Panel_CardInfo") as GameObject).transform;
        // The preview is created once here; Update later only refreshes its contents and toggles
        // its visibility.
        cardPrefabInfoManager = ResourceLoader.Instantiate(Util.Instance.cardPrefabPath, transCardPreview).GetComponent<CardPrefabInfoManager>();
        transCards = (Find("Panel_Card") as GameObject).transform;
        scrollVieCards = transCards.GetComponent<UIScrollView>();
        transTroopLine = (Find("Line_Troop") as GameObject).transform;
        transSkillLine = (Find("Line_Skill") as GameObject).transform;
        transTroopParent = (Find("TroopGrid") as GameObject).transform;
        transSkillParent = (Find("SkillGrid") as GameObject).transform;
        gridTroopParent = transTroopParent.GetComponent<UIGrid>();
        gridSkillParent = transSkillParent.GetComponent<UIGrid>();
        transCardItem = (Find("CardItem") as GameObject).transform;
        (Find("Center_Label_Tip0") as UILabel).text = LS.Str("battlelineup_long_on");
        (Find("Button_All_Label") as UILabel).text = LS.Str("battlelineup_card_all");
        (Find("Button_Skill_Label") as UILabel).text = LS.Str("battlelineup_type_magic");
        (Find("Button_Troop_Label") as UILabel).text = LS.Str("battlelineup_type_army");
        (Find("Line_Troop_Label_Title") as UILabel).text = LS.Str("file_cs_BattleLineupContainerControl_0");
        (Find("Line_Skill_Label_Title") as UILabel).text = LS.Str("file_cs_BattleLineupContainerControl_1");
        (Find("Label_Title") as UILabel).text = LS.Str("CityWarLineup_title");
        toggleAll = (Find("Button_All") as UIToggle);
        toggleTroop = (Find("Button_Troop") as UIToggle);
        toggleSkill = (Find("Button_Skill") as UIToggle);
        toggleMercenary = (Find("Button_Mercenary") as UIToggle);
        lblBtnAll = (Find("Button_All_Label") as UILabel);
        lblBtnSkill = (Find("Button_Skill_Label") as UILabel);
        lblBtnTroop = (Find("Button_Troop_Label") as UILabel);
        btnClose = Find("Button_Back") as GameObject;

        UIEventListener.Get(btnChange.gameObject).onClick = OnClickChange;
        UIEventListener.Get(btnClear.gameObject).onClick = OnClickClear;
        UIEventListener.Get(btnCommit.gameObject).onClick = OnClickCommit;
        UIEventListener.Get(btnClose).onClick = OnClickClose;
        EventDelegate.Add(toggleAll.onChange, OnChangeAll);
        EventDelegate.Add(toggleTroop.onChange, OnChangeTroop);
        EventDelegate.Add(toggleSkill.onChange, OnChangeSkill);
        EventDelegate.Add(toggleMercenary.onChange, OnChangeMercenary);
        // Each of these messages can come from outside this panel as well as from the items it
        // creates, so the handlers check state rather than assume who raised them.
        Messenger.AddListener(BattleLineupEvent.ChangeStrategos.ToString(), new Callback(ChangeStrategos));
        Messenger.AddListener(CityWarEvent.SelectCard.ToString(), new Callback2(SelectCard));
        Messenger.AddListener(CityWarEvent.DeleteCard.ToString(), new Callback2(DeleteCardFromLineup));
        Messenger.AddListener<C3036_GC_GET_HOLD_STRATEGOS>(CityWarEvent.GetStrongholdLineup.ToString(), SetHoldData);
        Messenger.AddListener(CityWarEvent.DragCard.ToString(), new Callback2(DragCard));
    }

    protected override void Dispose()
    {
        base.Dispose();
        Messenger.RemoveListener(BattleLineupEvent.ChangeStrategos.ToString(), new Callback(ChangeStrategos));
        Messenger.RemoveListener(CityWarEvent.SelectCard.ToString(), new Callback2(SelectCard));
        Messenger.RemoveListener(CityWarEvent.DeleteCard.ToString(), new Callback2(DeleteCardFromLineup));
        Messenger.RemoveListener<C3036_GC_GET_HOLD_STRATEGOS>(CityWarEvent.GetStrongholdLineup.ToString(), SetHoldData);
        Messenger.RemoveListener(CityWarEvent.DragCard.ToString(), new Callback2(DragCard));

    }

    /// <summary>
    /// Strategos ids offered by the stronghold, copied from the last SetHoldData and passed to the
    /// selection window in OnClickChange.
    /// </summary>
    private List<int> listStrategos = new List<int>();

    /// <summary>
    /// Pooled owned-card items, reused across SortTroop and SortSkill calls; index i always shows
    /// the i-th entry of the freshly sorted card list.
    /// </summary>
    private List<CityWarCard> listOwnTroopCard = new List<CityWarCard>();
    private List<CityWarCard> list_ownSkillCard = new List<CityWarCard>();
    /// <summary>
    /// Card model id mapped to how many copies of it sit in the lineup slots. Its values sum to the
    /// number of filled slots, and CheckAddCard compares that sum with the strategos grid size.
    /// </summary>
    private Dictionary<int, int> map_selectCard = new Dictionary<int, int>();
    /// <summary>
    /// The twelve slot items, created once by UpdateLineupCard. Filled slots are kept packed at the
    /// front, which AddCardToLineup, SelectCard and OnClickCommit rely on when they scan for the
    /// first empty slot.
    /// </summary>
    private List<CityWarLineupCard> list_lineupCard = new List<CityWarLineupCard>();

    /// <summary>
    /// Seconds a press must last before it counts as a long press that opens the card preview
    /// instead of a tap.
    /// </summary>
    private float longClickDuration = .25f;
    private CardPrefabInfoManager cardPrefabInfoManager;

    private StrategosItemVO currentStrategosVo;
    /// <summary>
    /// Card model ids from the server's HoldCardList. Such cards are shown full and CheckAddCard
    /// refuses them. It stays null until the first SetHoldData, and the filter toggles ignore
    /// changes while it is null.
    /// </summary>
    private List<int> holdList;
    private int currentStrongholdId;
    private int pressCardModuleId;

    /// <summary>
    /// True while a selected card's fly-in tween is running; SelectCard ignores new selections
    /// until the tween's finish callback clears it.
    /// </summary>
    private bool adding;

    /// <summary>
    /// Press state shared by every owned card item: isPress follows the finger, checkState marks a
    /// release that Update still has to classify, isShowCard marks that the preview is already open
    /// for this press, and lastTime is when the press began.
    /// </summary>
    private bool isPress;
    private bool checkState;
    private bool isShowCard;
    private float lastTime;

    /// <summary>
    /// Entry point for the panel: remembers the stronghold and asks the server for its defenders.
    /// The reply is handled by SetHoldData through the GetStrongholdLineup message.
    /// </summary>
    public void SetDefendLineUp(int strongholdId)
    {
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        currentStrongholdId = strongholdId;
        CitySystemDataModel.Instance.CG_GET_HOLD_STRATEGOS(currentStrongholdId);
    }

    /// <summary>
    /// Tells a tap from a long press in real time, so a paused time scale doesn't matter. While the
    /// finger stays down longer than longClickDuration, the preview opens once. After a release, a
    /// press shorter than the threshold is broadcast as SelectCard. For example, a press at 10.00
    /// released at 10.20 is a tap, while one held until 10.30 opens the preview.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        if (isPress && !isShowCard && Time.realtimeSinceStartup - lastTime > longClickDuration)
        {
            isShowCard = true;
            NGUITools.SetActive(transCardPreview.gameObject, true);
            cardPrefabInfoManager.UpdateInfo(GlobalData.PlayerVo.GetCardVoByModelId(pressCardModuleId), 1, 2);
        }
        // checkState is set only on release by the item press callbacks, so this branch runs once
        // per release.
        if (checkState && !isPress)
        {
            checkState = false;
            if (Time.realtimeSinceStartup - lastTime <= longClickDuration)
            {
                Messenger.Broadcast(CityWarEvent.SelectCard.ToString(), (object)pressCardModuleId, (object)pressCardTransform);
            }
        }
    }

    private void OnClickClose(GameObject go)
    {
        Close();
    }

    private void OnChangeMercenary()
    {
        Debug.Log("OnChangeMercenary");
    }

    /// <summary>
    /// Shows only the skill section and moves it up to the y positions (240 and 150) that Sort
    /// gives the troop section. OnChangeAll runs Sort again to restore the stacked layout.
    /// </summary>
    private void OnChangeSkill()
    {
        if (toggleSkill.value == false || holdList == null) return;
        NGUITools.SetActive(transTroopLine.gameObject, false);
        NGUITools.SetActive(transTroopParent.gameObject, false);
        NGUITools.SetActive(transSkillLine.gameObject, true);
        NGUITools.SetActive(transSkillParent.gameObject, true);
        transSkillLine.localPosition = new Vector3(transSkillLine.localPosition.x, 240, transSkillLine.localPosition.z);
        transSkillParent.localPosition = new Vector3(transSkillParent.localPosition.x, 150, transSkillParent.localPosition.z);
        scrollVieCards.ResetPosition();
    }

    /// <summary>
    /// Shows only the troop section at its normal top position and hides the skill section.
    /// </summary>
    private void OnChangeTroop()
    {
        if (toggleTroop.value == false || holdList == null) return;
        NGUITools.SetActive(transSkillLine.gameObject, false);
        NGUITools.SetActive(transSkillParent.gameObject, false);
        NGUITools.SetActive(transTroopLine.gameObject, true);
        NGUITools.SetActive(transTroopParent.gameObject, true);
        transTroopLine.localPosition = new Vector3(transTroopLine.localPosition.x, 240, transTroopLine.localPosition.z);
        transTroopParent.localPosition = new Vector3(transTroopParent.localPosition.x, 150, transTroopParent.localPosition.z);
        scrollVieCards.ResetPosition();
    }
    /// <summary>
    /// Shows both sections and calls SortAll so the skill block is placed again under however many
    /// troop rows exist.
    /// </summary>
    private void OnChangeAll()
    {
        if (toggleAll.value == false || holdList == null) return;
        NGUITools.SetActive(transSkillLine.gameObject, true);
        NGUITools.SetActive(transSkillParent.gameObject, true);
        NGUITools.SetActive(transTroopLine.gameObject, true);
        NGUITools.SetActive(transTroopParent.gameObject, true);
        SortAll();
        scrollVieCards.ResetPosition();
    }

    /// <summary>
    /// Opens the strategos selection window with the ids from the last server reply. The choice
    /// comes back as a ChangeStrategos message, not as a return value.
    /// </summary>
    private void OnClickChange(GameObject go)
    {
        var arg = (StrategosSelectPanel)WindowStack.Instance.OpenWindow(WindowResId.StrategosSelectPanel, this, false);
        arg.UpdateStrategos(listStrategos);

    }

    /// <summary>
    /// Handles the server's reply for the stronghold. It stores the current strategos, rebuilds the
    /// slots and their counts from cardList, and copies the offered strategos ids and the held card
    /// ids. SortAll then runs only after holdList is filled, because the owned-card grids read it.
    /// The reply is dropped while the panel is inactive.
    /// </summary>
    private void SetHoldData(C3036_GC_GET_HOLD_STRATEGOS data)
    {
        if (!gameObject.activeInHierarchy) return;

        currentStrongholdId = data.strongholdId;
        GlobalData.CitySystemVo.CurrentCityDefendStrategosId = data.strategosId;
        UpdateStrategos(GlobalData.CitySystemVo.CurrentCityDefendStrategosId);

        // Runs before SortAll so map_selectCard already holds the slot counts when the owned cards
        // decide whether to show full.
        UpdateLineupCard(data.cardList, GlobalData.CitySystemVo.CurrentCityDefendStrategosId);

        NGUITools.SetActive(transCards.gameObject, false);
        NGUITools.SetActive(transCards.gameObject, true);

        listStrategos.Clear();
        for (int index = 0, count = data.strategosList.Length; index < count; index += 1)
        {
            var itemVo = data.strategosList[index];
            listStrategos.Add(itemVo.strategosId);
        }
        // Reused between replies and cleared, so the list reference stays the same after the first
        // reply.
        holdList = holdList ?? new List<int>();
        holdList.Clear();

        for (int i = 0, parentCount = data.HoldCardList.Length; i < parentCount; i += 1)
        {
            holdList.Add(data.HoldCardList[i].cardId);
        }

        SortAll();
        scrollVieCards.ResetPosition();
    }

    /// <summary>
    /// Turning the filter toggles off on hide means the next show starts with none selected.
    /// </summary>
    protected override void Hide()
    {
        base.Hide();
        toggleAll.value = false;
        toggleTroop.value = false;
        toggleSkill.value = false;
    }

    /// <summary>
    /// Fills the header from the strategos data: its Sword value as power, its name, and an icon
    /// sprite named after the id.
    /// </summary>
    private void UpdateStrategos(int strategosId)
    {
        currentStrategosVo = GlobalData.Strategosvo.GetStrategosById(strategosId);
        lblPower.text = currentStrategosVo.Sword.ToString();
        lblName.text = currentStrategosVo.BaseData.Name;
        spriteIcon.spriteName = strategosId.ToString();
    }

    /// <summary>
    /// Creates the twelve slots on first use, then fills them from the server list and rebuilds
    /// map_selectCard. Slots past the list are empty, and they are locked when their index reaches
    /// the strategos grid size. For example, with grid 6 and four cards, slots 0-3 show cards, 4-5
    /// are empty and 6-11 are locked. A repeated card id raises its count instead of adding a
    /// second key.
    /// </summary>
    private void UpdateLineupCard(object[] cardList, int strategosId)
    {
        if (list_lineupCard.Count == 0)
        {
            for (int i = 0; i < 12; i += 1)
            {
                GameObject tmpGo = NGUITools.AddChild(transLineupItemParent.gameObject, transLinpupItem.gameObject);
                NGUITools.SetActive(tmpGo, true);
                // Each slot object is named after its index.
                tmpGo.name = i.ToString();

                CityWarLineupCard tmpItem = new CityWarLineupCard(tmpGo.transform, i);
                tmpItem.OnClickAction = OnDeleteCard;
                list_lineupCard.Add(tmpItem);
            }
        }
        gridLineupItemParent.Reposition();
        var strategosvo = GlobalData.Strategosvo.GetStrategosById(strategosId);
        var strategosLevelVO = GlobalData.Strategosvo.GetDataByLevel(strategosvo.Level, strategosvo.StrategosId);
        map_selectCard.Clear();
        for (int i = 0, count = list_lineupCard.Count; i < count; i += 1)
        {
            if (i < cardList.Length)
            {
                var vo = cardList[i] as CityListCard;
                list_lineupCard[i].UpdateInfo(vo);
                if (vo != null)
                {
                    if (!map_selectCard.ContainsKey(vo.cardId))
                    {
                        map_selectCard.Add(vo.cardId, 1);
                    }
                    else
                    {
                        map_selectCard[vo.cardId]++;
                    }
                }
            }
            else
            {
                // The bool argument is true for slots at or beyond the grid size; ClearLineup
                // writes the same test as i > grid - 1.
                list_lineupCard[i].UpdateInfo(i >= strategosLevelVO.grid);
            }
        }
    }

    private void OnDeleteCard(int cardModelId, int index)
    {
        Messenger.Broadcast(CityWarEvent.DeleteCard.ToString(), (object)cardModelId, (object)index);
    }

    /// <summary>
    /// Troop items are laid out before skill items because Sort places the skill block below the
    /// number of troop rows.
    /// </summary>
    private void SortAll()
    {
        SortTroop();
        SortSkill();
        Sort();
    }

    /// <summary>
    /// Keeps one pooled item per owned troop card and updates each item's content and state. LINQ's
    /// OrderBy is stable, so the chain sorts by quality descending, then star descending, then
    /// model id ascending. Items are created from the CardItem template when there are more cards
    /// than items, and surplus items are destroyed. The pool is never partly reused out of order.
    /// </summary>
    private void SortTroop()
    {
        var cardVoList = GlobalData.PlayerVo.GetCardsList()
            .Where(vo0 => vo0.GetCardType() == CardDataType.SoldierBase && vo0.CardAcquire == (int)CardAcquireStatus.Own)
                    .OrderBy(vo1 => vo1.CardModelId)
                    .OrderByDescending(vo1 => vo1.CardStar)
                    .OrderByDescending(vo1 => vo1.CardQuality).ToList();

        int lastCount = listOwnTroopCard.Count;
        int useCount = cardVoList.Count;

        if (lastCount < useCount)
        {
            for (int i = lastCount, count = useCount; i < count; i += 1)
            {
                GameObject tmpGo = NGUITools.AddChild(transTroopParent.gameObject, transCardItem.gameObject);
                NGUITools.SetActive(tmpGo, true);

                var tmpItem = new CityWarOwnCard(tmpGo.transform);
                tmpItem.OnClickAction = OnSelectCard;
                // The press handler records the press time and card for Update's tap and
                // long-press test, and on release closes the preview. It captures tmpItem so the
                // tapped transform can be handed to SelectCard as the animation source.
                tmpItem.OnPressAction = (b, i1) =>
                {
                    isPress = b;
                    checkState = !isPress;
                    if (b)
                    {
                        AudioManager.Play(AudioEnum.Audio_Tips_Window);
                        isShowCard = false;
                        lastTime = Time.realtimeSinceStartup;
                        pressCardModuleId = i1;
                        pressCardTransform = tmpItem.transform;
                    }
                    else
                    {
                        NGUITools.SetActive(transCardPreview.gameObject, false);
                    }
                };
                // Newly created items get a provisional state here. The loop below sets the final
                // state after UpdateInfo gives them their real card.
                if (holdList.Contains(tmpItem.CardModelId))
                {
                    tmpItem.FullCard();
                }
                else
                {
                    tmpItem.CanLineupCard();
                }
                listOwnTroopCard.Add(tmpItem);
            }
        }
        else
        {
            for (int i = useCount, count = lastCount; i < count; i += 1)
            {
                UnityEngine.Object.Destroy(listOwnTroopCard[i].transform.gameObject);
            }
            listOwnTroopCard.RemoveRange(useCount, lastCount - useCount);
        }

        // Cards in holdList are shown full. A card whose lineup count has reached its MaxCount but
        // is not in holdList is skipped, so it keeps its current state. Every other card becomes
        // selectable.
        for (int i = 0, count = listOwnTroopCard.Count; i < count; i += 1)
        {
            listOwnTroopCard[i].UpdateInfo(cardVoList[i]);
            if (((map_selectCard.ContainsKey(listOwnTroopCard[i].CardModelId) &&
                map_selectCard[listOwnTroopCard[i].CardModelId] >= cardVoList[i].FixedData.MaxCount)) ||
                holdList.Contains(listOwnTroopCard[i].CardModelId))
            {
                if (holdList.Contains(listOwnTroopCard[i].CardModelId))
                {
                    listOwnTroopCard[i].FullCard();
                }
                continue;
            }
            listOwnTroopCard[i].CanLineupCard();
        }
    }

    /// <summary>
    /// Routes an item click through the SelectCard message, the same path a tap detected in Update
    /// takes.
    /// </summary>
    private void OnSelectCard(int arg1, Transform arg2)
    {
        Messenger.Broadcast(CityWarEvent.SelectCard.ToString(), (object)arg1, (object)arg2);
    }

    /// <summary>
    /// Same pooling and ordering as SortTroop for owned skill cards, except that a card is shown
    /// full whenever its count has reached MaxCount or it is in holdList.
    /// </summary>
    private void SortSkill()
    {
        var cardVoList = GlobalData.PlayerVo.GetCardsList()
            .Where(vo0 => vo0.GetCardType() == CardDataType.SkillBase && vo0.CardAcquire == (int)CardAcquireStatus.Own)
                    .OrderBy(vo1 => vo1.CardModelId)
                    .OrderByDescending(vo1 => vo1.CardStar)
                    .OrderByDescending(vo1 => vo1.CardQuality).ToList();
        int lastCount = list_ownSkillCard.Count;
        int useCount = cardVoList.Count;

        if (lastCount < useCount)
        {
            for (int i = lastCount, count = useCount; i < count; i += 1)
            {
                GameObject tmpGo = NGUITools.AddChild(transSkillParent.gameObject, transCardItem.gameObject);
                NGUITools.SetActive(tmpGo, true);

                var tmpItem = new CityWarOwnCard(tmpGo.transform);
                tmpItem.OnClickAction = OnSelectCard;
                // Same press tracking as the troop items; only the troop handler plays a sound on
                // press.
                tmpItem.OnPressAction = (b, i1) =>
                {
                    isPress = b;
                    checkState = !isPress;
                    if (b)
                    {
                        isShowCard = false;
                        lastTime = Time.realtimeSinceStartup;
                        pressCardModuleId = i1;
                        pressCardTransform = tmpItem.transform;
                    }
                    else
                    {
                        NGUITools.SetActive(transCardPreview.gameObject, false);
                    }
                };
                if (holdList.Contains(tmpItem.CardModelId))
                {
                    tmpItem.FullCard();
                }
                else
                {
                    tmpItem.CanLineupCard();
                }
                list_ownSkillCard.Add(tmpItem);
            }
        }
        else
        {
            for (int i = useCount, count = lastCount; i < count; i += 1)
            {
                UnityEngine.Object.Destroy(list_ownSkillCard[i].transform.gameObject);
            }
            list_ownSkillCard.RemoveRange(useCount, lastCount - useCount);
        }
        for (int i = 0, count = list_ownSkillCard.Count; i < count; i += 1)
        {
            list_ownSkillCard[i].UpdateInfo(cardVoList[i]);
            if (((map_selectCard.ContainsKey(list_ownSkillCard[i].CardModelId) &&
                 map_selectCard[list_ownSkillCard[i].CardModelId] >= cardVoList[i].FixedData.MaxCount)) ||
                            holdList.Contains(list_ownSkillCard[i].CardModelId))
            {
                list_ownSkillCard[i].FullCard();
            }
            else
            {
                list_ownSkillCard[i].CanLineupCard();
            }
        }
    }

    /// <summary>
    /// Stacks the skill block under the troop block. Rows are counted six cards per row, rounding
    /// up. For example, 13 troop cards give 2 + 1 = 3 rows, so the skill title sits at 150 - 2 *
    /// cellHeight - 90 and the skill grid 90 below that.
    /// </summary>
    private void Sort()
    {
        transTroopLine.localPosition = new Vector3(transTroopLine.localPosition.x, 240, transTroopLine.localPosition.z);
        transTroopParent.localPosition = new Vector3(transTroopParent.localPosition.x, 150, transTroopParent.localPosition.z);

        int troopLineCount = listOwnTroopCard.Count / 6 + ((listOwnTroopCard.Count % 6) > 0 ? 1 : 0);
        float skillLineY = transTroopParent.localPosition.y - ((troopLineCount - 1) * gridTroopParent.cellHeight) - 90;

        transSkillLine.localPosition = new Vector3(transSkillLine.localPosition.x, skillLineY, transSkillLine.localPosition.z);
        transSkillParent.localPosition = new Vector3(transSkillParent.localPosition.x, transSkillLine.localPosition.y - 90, transSkillParent.localPosition.z);

        gridTroopParent.Reposition();
        gridSkillParent.Reposition();
    }

    /// <summary>
    /// index0 is the dragged slot and index1 the slot it was dropped on, with -1 for a drop outside
    /// the slots. Dropping outside removes the card, dropping on a filled slot swaps the two cards,
    /// and dropping on a locked slot does nothing. The collider found under Bottom/LineupList is
    /// looked up once and hidden on every drop.
    /// </summary>
    private void DragCard(object index0, object index1)
    {
        if(transCollider == null)
        {
            transCollider = transform.Find("Bottom/LineupList/Collider");
        }
        NGUITools.SetActive(transCollider.gameObject, false);
        if (((int)index1).Equals(-1))
        {
            var card = list_lineupCard[(int)index0];
            DeleteCardFromLineup(card.CardModelId, (int)index0);
            return;
        }

        if (((int)index0).Equals((int)index1)) return;

        var srcCard = list_lineupCard[(int)index0];
        var dstCard = list_lineupCard[(int)index1];

        if (dstCard.State() == (int)CardSitStatus.LOCKED) return;
        //拖放的是已放置的卡牌则交换
        if (dstCard.State() == (int)CardSitStatus.LINEUPED)
        {
            // A swap only exchanges which slot shows which card, so map_selectCard needs no
            // change.
            int temp = srcCard.CardModelId;
            srcCard.UpdateInfo(GlobalData.PlayerVo.GetCardVoByModelId(dstCard.CardModelId));
            srcCard.ShowChange();
            dstCard.UpdateInfo(GlobalData.PlayerVo.GetCardVoByModelId(temp));
            dstCard.ShowChange();
            return;
        }
        //拖放到了空位置
        if (dstCard.State() == (int)CardSitStatus.EMPTY)
        {
            // Moving toward an empty slot shifts each following card back by one and puts the
            // dragged card into the last filled position. For example, slots [A,B,C,empty] dragged
            // from 0 to 3 become [B,C,A,empty]. The loop stops at the first empty neighbour, so
            // the filled slots stay packed at the front.
            int cardModelId = srcCard.CardModelId;
            for (int i = (int)index0, count = (int)index1; i < count; i += 1)
            {
                var winCard = list_lineupCard[i];
                var passedCard = list_lineupCard[i + 1];
                if (passedCard != null && passedCard.State() == (int)CardSitStatus.LINEUPED)
                {
                    winCard.UpdateInfo(GlobalData.PlayerVo.GetCardVoByModelId(passedCard.CardModelId));
                    continue;
                }
                if (passedCard != null && passedCard.State() == (int)CardSitStatus.EMPTY)
                {
                    winCard.UpdateInfo(GlobalData.PlayerVo.GetCardVoByModelId(cardModelId));
                    winCard.ShowChange();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Runs after a choice in the strategos selection window. It reads the chosen strategos from
    /// BattleLineupStrategosItemControl.SelectedItem, updates the header, and empties the lineup,
    /// since the number of open slots comes from the new strategos's level data.
    /// </summary>
    private void ChangeStrategos()
    {
        if (!gameObject.activeInHierarchy) return;

        GlobalData.CitySystemVo.CurrentCityDefendStrategosId = BattleLineupStrategosItemControl.SelectedItem.Strategosvo.StrategosId;
        UpdateStrategos(GlobalData.CitySystemVo.CurrentCityDefendStrategosId);
        ClearLineup();
    }

    /// <summary>
    /// Empties every slot and locks those at or beyond the current strategos grid size. It clears
    /// the counts and resets every owned card, so held cards show full and the rest become
    /// selectable. Cards that were in a slot play their cancel effect first.
    /// </summary>
    private void ClearLineup()
    {
        var strategosvo = GlobalData.Strategosvo.GetStrategosById(GlobalData.CitySystemVo.CurrentCityDefendStrategosId);
        var strategosLevelVo = GlobalData.Strategosvo.GetDataByLevel(strategosvo.Level, strategosvo.StrategosId);
        for (int i = 0, count = list_lineupCard.Count; i < count; i += 1)
        {
            if (list_lineupCard[i].State() == (int)CardSitStatus.LINEUPED)
            {
                list_lineupCard[i].ShowCancel();
            }

            list_lineupCard[i].UpdateInfo(i > strategosLevelVo.grid - 1);
        }

        map_selectCard.Clear();

        for (int i = 0, count = listOwnTroopCard.Count; i < count; i += 1)
        {
            if (holdList.Contains(listOwnTroopCard[i].CardModelId))
            {
                listOwnTroopCard[i].FullCard();
                continue;
            }
            listOwnTroopCard[i].CanLineupCard();
        }
        for (int i = 0, count = list_ownSkillCard.Count; i < count; i += 1)
        {
            if (holdList.Contains(list_ownSkillCard[i].CardModelId))
            {
                list_ownSkillCard[i].FullCard();
                continue;
            }
            list_ownSkillCard[i].CanLineupCard();
        }
    }

    /// <summary>
    /// Handles a card selection. CheckAddCard decides whether the card may be added. If so, a
    /// temporary object made on the source card flies in 0.2 s to the first empty slot. Only when
    /// the tween finishes is the card really added and the adding guard cleared, so map_selectCard
    /// does not change during the flight.
    /// </summary>
    private void SelectCard(object cardModelId, object srcCard)
    {
        if (adding) return;
        adding = true;
        bool strategosLineupFull = CheckAddCard((int)cardModelId);

        if (strategosLineupFull)
        {
            AudioManager.Play(AudioEnum.Audio_Configuartion_Card);
            // Counts the leading filled slots to find the first empty one. For example, slots
            // [A,B,empty,...] give index 2.
            int index = 0;
            for (int i = 0; i < list_lineupCard.Count; i += 1)
            {
                if (list_lineupCard[i].State() == (int)CardSitStatus.EMPTY) break;
                index = i + 1;
            }
            Vector3 pos0 = list_lineupCard[index].transform.localPosition;
            GameObject tmpGo = NGUITools.AddChild(((Transform)srcCard).gameObject);
            // Disabling the collider and drag-scroll keeps the flying copy from taking touches or
            // scrolling the card list.
            BoxCollider collider = tmpGo.GetComponent<BoxCollider>();
            if (collider != null)
            {
                collider.enabled = false;
            }
            UIDragScrollView dragGo = tmpGo.GetComponent<UIDragScrollView>();
            if (dragGo != null)
            {
                dragGo.enabled = false;
            }
            Vector3 mousePostion = UICamera.lastTouchPosition;
            tmpGo.transform.parent = gridLineupItemParent.transform;
            // Converts the last touch from screen pixels into the slot grid's local space. For
            // example, with ScreenScale (2,2), a touch at (400,300), the parent at (100,50),
            // cellWidth 120 and cellHeight 160, the start is x = 200 + 100 - 180 = 120 and y = 150
            // - 50 + 80 = 180.
            tmpGo.transform.localPosition = new Vector3(mousePostion.x / Util.Instance.ScreenScale().x + transLineupItemParent.localPosition.x - gridLineupItemParent.cellWidth * 1.5f, mousePostion.y / Util.Instance.ScreenScale().y - transLineupItemParent.localPosition.y + gridLineupItemParent.cellHeight / 2, 0);
            tmpGo.transform.localScale = Vector3.one;
            NGUITools.SetActive(tmpGo, false);
            NGUITools.SetActive(tmpGo, true);
            TweenPosition tpos1 = tmpGo.AddComponent<TweenPosition>();
            tpos1.enabled = false;
            tpos1.from = tmpGo.transform.localPosition;
            tpos1.to = pos0;
            tpos1.duration = 0.2f;
            // The slot index was found before the tween, and AddCardToLineup fills the first slot
            // with CardModelId 0. The effect is played on index on the assumption that both land
            // on the same slot.
            tpos1.SetOnFinished(() =>
            {
                AddCardToLineup((int)cardModelId);
                list_lineupCard[index].ShowEffect();
                Destroy(tmpGo);
                adding = false;
            });
            tpos1.ResetToBeginning();
            tpos1.PlayForward();

            // Finds the owned item whose transform was passed as the source so it can play its own
            // effect. The troop list is searched after the skill list, so a troop match wins.
            CityWarOwnCard card = null;
            for (int i = 0, count = list_ownSkillCard.Count; i < count; i += 1)
            {
                if (((Transform)srcCard).Equals(list_ownSkillCard[i].transform))
                {
                    card = list_ownSkillCard[i] as CityWarOwnCard;
                }
            }
            for (int i = 0, count = listOwnTroopCard.Count; i < count; i += 1)
            {
                if (((Transform)srcCard).Equals(listOwnTroopCard[i].transform))
                {
                    card = listOwnTroopCard[i] as CityWarOwnCard;
                }
            }
            if (card != null)
            {
                card.ShowEffect();
            }
        }
        else
        {
            adding = false;
        }
    }

    /// <summary>
    /// Returns true when the card may be added. A held card is refused, and so is any card once the
    /// filled slot count reaches the grid size. A card not yet in the lineup is accepted, and
    /// otherwise its count must stay below MaxCount. For example, with grid 8 and counts {101:2,
    /// 205:3}, five slots are used. If card 101 has MaxCount 2, then 2 &lt; 2 fails and the message
    /// names the limit of 2.
    /// </summary>
    private bool CheckAddCard(int cardModelId)
    {
        if (holdList.Contains(cardModelId))
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("citywar_yjzszqtcs"));
            return false;
        }
        var si = GlobalData.Strategosvo.GetStrategosById(GlobalData.CitySystemVo.CurrentCityDefendStrategosId);
        var stragosLevelVo = GlobalData.Strategosvo.GetDataByLevel(si.Level, si.StrategosId);
        int count = map_selectCard.Values.Sum();
        if (count >= stragosLevelVo.grid)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_CityWarLineup_0"));
            return false;
        }
        if (!map_selectCard.ContainsKey(cardModelId)) return true;
        var tmpVo = GlobalData.PlayerVo.GetCardVoByModelId(cardModelId);
        var totalSelect = map_selectCard[cardModelId] < tmpVo.FixedData.MaxCount;
        if (!totalSelect)
        {
            var vo = GlobalData.PlayerVo.GetCardVoByModelId(cardModelId);
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("file_cs_CityWarLineup_1") + vo.FixedData.MaxCount +
                LS.Str("file_cs_CityWarLineup_2"));
        }
        return totalSelect;
    }

    /// <summary>
    /// 添加卡牌到已放置列表
    /// </summary>
    private void AddCardToLineup(int cardModelId)
    {
        if (!map_selectCard.ContainsKey(cardModelId))
        {
            map_selectCard.Add(cardModelId, 1);
        }
        else
        {
            map_selectCard[cardModelId]++;
        }
        // Filled slots are packed at the front, so the first slot with CardModelId 0 is the next
        // free one. CheckAddCard's grid check keeps that index within the open slots.
        int tmpIndex = 0;

        for (int i = 0, count = list_lineupCard.Count; i < count; i += 1)
        {
            if (list_lineupCard[i].CardModelId == 0) break;
            tmpIndex = i + 1;
        }
        var tmpVo = GlobalData.PlayerVo.GetCardVoByModelId(cardModelId);
        list_lineupCard[tmpIndex].UpdateInfo(tmpVo);

        // When the card reaches its limit, the matching owned item in either grid is switched to
        // full so it can no longer be picked.
        if (map_selectCard[cardModelId] >= tmpVo.FixedData.MaxCount)
        {
            List<CityWarCard> data = listOwnTroopCard.Where(v0 => v0.CardModelId.Equals(cardModelId)).ToList();
            if (data.Count > 0)
            {
                data[0].FullCard();
                if (holdList.Contains(data[0].CardModelId))
                {
                    holdList.Add(data[0].CardModelId);
                }
            }
            data = list_ownSkillCard.Where(v0 => v0.CardModelId.Equals(cardModelId)).ToList();
            if (data.Count > 0)
            {
                data[0].FullCard();
                if (holdList.Contains(data[0].CardModelId))
                {
                    holdList.Add(data[0].CardModelId);
                }
            }
        }
    }

    /// <summary>
    /// Removes the card at index, updates the count and drops the key at zero. It then shifts every
    /// later card forward within the grid-sized range so the filled slots stay packed. For example,
    /// with grid 5, [A,B,C,D,empty] minus index 1 becomes [A,C,D,empty,empty]. Module id 0 means an
    /// empty slot and is ignored. Otherwise the id must already be a key of map_selectCard, or the
    /// dictionary indexer throws.
    /// </summary>
    private void DeleteCardFromLineup(object cardModelIdArg, object indexArg)
    {
        var cardModelId = (int)cardModelIdArg;
        var index = (int)indexArg;
        if (cardModelId == 0) return;
        AudioManager.Play(AudioEnum.Audio_Configuartion_Card);
        var strategosvo = GlobalData.Strategosvo.GetStrategosById(GlobalData.CitySystemVo.CurrentCityDefendStrategosId);
        var strategosLevelVo = GlobalData.Strategosvo.GetDataByLevel(strategosvo.Level, strategosvo.StrategosId);
        map_selectCard[cardModelId]--;
        if (map_selectCard[cardModelId] < 1)
        {
            map_selectCard.Remove(cardModelId);
        }
        for (int i = index, count = strategosLevelVo.grid; i < count; i += 1)
        {
            if (i + 1 < count)
            {
                var vo = GlobalData.PlayerVo.GetCardVoByModelId(list_lineupCard[i + 1].CardModelId);
                if (vo != null)
                {
                    list_lineupCard[i].UpdateInfo(vo);
                }
                else
                {
                    list_lineupCard[i].UpdateInfo(false);
                }
            }
            else
            {
                // The last open slot can only be emptied, since nothing lies past the grid to move
                // into it.
                list_lineupCard[i].UpdateInfo(false);
            }
        }

        var tmpVo = GlobalData.PlayerVo.GetCardVoByModelId(cardModelId);
        // Once the card is below its MaxCount again, its owned item in either grid becomes
        // selectable and its id is taken out of holdList.
        if (!map_selectCard.ContainsKey(cardModelId) || map_selectCard[cardModelId] < tmpVo.FixedData.MaxCount)
        {
            List<CityWarCard> tmpList = listOwnTroopCard.Where(v0 => v0.CardModelId.Equals(cardModelId)).ToList();
            if (tmpList.Count > 0)
            {
                if (holdList.Contains(tmpList[0].CardModelId))
                {
                    holdList.Remove(tmpList[0].CardModelId);
                }
                tmpList[0].CanLineupCard();
            }
            tmpList = list_ownSkillCard.Where(v0 => v0.CardModelId.Equals(cardModelId)).ToList();
            if (tmpList.Count > 0)
            {
                if (holdList.Contains(tmpList[0].CardModelId))
                {
                    holdList.Remove(tmpList[0].CardModelId);
                }
                tmpList[0].CanLineupCard();
            }
        }
    }

    /// <summary>
    /// Sends only the leading run of filled slots, stopping at the first empty one. The list is
    /// built before the confirmation dialog, so later edits while the dialog is open are not
    /// included. On confirm it saves the lineup, requests fresh stronghold info and closes the
    /// panel.
    /// </summary>
    private void OnClickCommit(GameObject go)
    {
        List<int> tmpCards = new List<int>();
        for (int i = 0, count = list_lineupCard.Count; i < count; i += 1)
        {
            int cardModelId = list_lineupCard[i].CardModelId;
            if (cardModelId != 0)
            {
                tmpCards.Add(cardModelId);
                continue;
            }
            break;
        }
        ApplicationGlobal.alert.Alert.ShowTwoButtonWin(LS.Str("更换驻守阵容后5小时内不可再更换阵容，是否确实更换驻守阵容？"), () =>
        {
            CitySystemDataModel.Instance.CG_CITY_SET_HOLD_STRATEGOS(currentStrongholdId, GlobalData.CitySystemVo.CurrentCityDefendStrategosId, tmpCards);
            CitySystemDataModel.Instance.CG_CITY_GET_STRONGHOLD_INFO(currentStrongholdId);
            Close();
        }, LS.Str("确认布阵"));
    }

    private void OnClickClear(GameObject go)
    {
        ClearLineup();
    }

}

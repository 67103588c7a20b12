/*
 * Drives the bag window: a tabbed grid of fixed size with a detail pane for the selected item, and
 * Use and Sell buttons that open BagSellPanel for that item. Opening the window or switching tabs
 * rebuilds the slot list from GlobalData.ItemDataMng for the current type filter, where -1 means
 * every item. After a rebuild, slot 0 is auto-selected if nothing is selected. mSelectItemIndex
 * holds the selection, and the Use and Sell buttons read it to find the ItemVo they hand on.
 * Messenger handlers added in Initialize and removed in Dispose keep the grid, the detail pane and
 * the tab badges current as items are added, sold, used or recounted.
 */
using Assets.Scripts.Model;
using Assets.Scripts.UIModule.Bag;
using Assets.Scripts.UIModule.Bag.DataModel;
using Assets.Scripts.utils;
using Assets.Scripts.UIModule.Stone;
using Assets.Scripts.UIModule.ToolTip;
using Assets.Scripts.Utils.defines;
using Assets.Scripts.utils.res;
using System;
using System.Collections.Generic;
using UnityEngine;

public class BagPanel : JallavanDialogBase
{
    /// <summary>
    /// Size of the slot list given to the grid: rebuilds pad ItemDataList with nulls up to this
    /// count, and new items fill the first null slot.
    /// </summary>
    private const int ITEMGRIDNUM = 400;

    #region Bg
    UISprite spriteBg;
    UISprite spritePrice;
    UISprite spriteIcon;
    UISprite spriteFuwenIcon;
    UISprite spriteIconBg;
    UISprite spriteUse;
    UISprite spriteNameBg;
    UISprite spriteLine;
    UISprite spriteIconBg2;   //神魔道地图右边品质
    #endregion

    #region 各种按钮
    UIToggle uiToggle;

    UIButton sellBtn;
    UIButton useBtn;
    GameObject tabBtn1 , tabBtn2, tabBtn4, tabBtn5;
    GameObject leftBg;
    GameObject backBtn;  //关闭按钮
    GameObject equipGo;
    GameObject backgroupGo;
    GameObject spriteLeft;
    GameObject itemGoTo;
    GameObject tipGo1;
    GameObject tipGo2;
    GameObject tipGo3;
    #endregion

    #region 各种label
    UILabel labelEquip;
    UILabel labelName;
    UILabel labelPrice;
    UILabel labelDesc;
    UILabel LabelPower;
    UILabel noItemTip;
    UILabel labelItemPrice;
    #endregion
    GameObject itemGo;
    #region 道具列表
    public CustomGrid itemsListGrid;
    #endregion

    /// <summary>
    /// Item type filter for the current tab, passed straight to ItemDataMng.GetItems: -1 for all,
    /// or the 0, 1 or 6 that TabBtnClick assigns.
    /// </summary>
    private int type;
    /// <summary>
    /// Time.time of the last accepted tab click, used to skip repeated clicks on the same tab
    /// within one second.
    /// </summary>
    private float lastOnClickTime;

    /// <summary>
    /// Handle to the grid cell prefab; the AddRef in Initialize is balanced by the ReleaseRef in
    /// Dispose.
    /// </summary>
    private Asset itemAsset;
    /// <summary>
    /// Finds child widgets by name, sets fixed texts, loads the cell prefab synchronously, hides
    /// the badges and the rune overlay, and wires up click and Messenger handlers. Every listener
    /// added here has a matching removal in Dispose.
    /// </summary>
    protected override void Initialize()
    {
        spriteBg = Find("spriteBg") as UISprite;
        spritePrice = Find("spritePrice") as UISprite;
        spriteIcon = Find("spriteItemIcon") as UISprite;
        spriteFuwenIcon = Find("spriteFuWenIcon") as UISprite;
        spriteIconBg = Find("spriteItemQuality") as UISprite;
        spriteUse = Find("sellBg") as UISprite;
        spriteNameBg = Find("spriteNameBg") as UISprite;
        spriteLine = Find("spriteLine") as UISprite;
        spriteIconBg2 = Find("spriteRedBg") as UISprite;
        useBtn = Find("btnUse") as UIButton;
        sellBtn = Find("btnSell") as UIButton;
        tabBtn1 = Find("tabBtn1") as GameObject;
        tabBtn2 = Find("tabBtn2") as GameObject;
        tabBtn4 = Find("tabBtn4") as GameObject;
        tabBtn5 = Find("tabBtn5") as GameObject;
        leftBg = Find("spriteHuaBg") as GameObject;
        backBtn = Find("btnBack") as GameObject;
        equipGo = Find("equipGo") as GameObject;
        backgroupGo = Find("spriteIconBackBg") as GameObject;
        spriteLeft = Find("spriteLeft") as GameObject;
        tipGo1 = Find("goTip2") as GameObject;
        tipGo2 = Find("goTip4") as GameObject;
        tipGo3 = Find("goTip5") as GameObject;
        labelEquip = Find("lblEquip") as UILabel;
        labelName = Find("lblIconName") as UILabel;
        labelPrice = Find("lblPrice") as UILabel;
        labelDesc = Find("lblDesc") as UILabel;
        LabelPower = Find("lblPower") as UILabel;
        noItemTip = Find("lblNoTip") as UILabel;

        labelItemPrice = Find("lblPriceTip") as UILabel;
        uiToggle = Find("toggleTab") as UIToggle;
        itemsListGrid = Find("gridTable") as CustomGrid;

        (Find("lblTitle") as UILabel).text = LS.Str("bag_title");
        (Find("lblTab1") as UILabel).text = LS.Str("bag_type_all");
        (Find("lblTab2") as UILabel).text = LS.Str("bag_type_consume");
        (Find("lblBtn4") as UILabel).text = LS.Str("bag_type_material");
        (Find("lblBtn5") as UILabel).text = LS.Str("bag_type_equip");
        (Find("lblUse") as UILabel).text = LS.Str("bag_item_use");
        (Find("lblSell") as UILabel).text = LS.Str("bag_item_sell");

        noItemTip.text = LS.Str("bag_item_null_hint");

        itemAsset = AssetLoader.Instance.SyncLoad("UI/Bag/Item");
        itemAsset.AddRef();
        itemGoTo = itemAsset.mainObject as GameObject;

        tipGo1.SetActive(false);
        tipGo2.SetActive(false);
        tipGo3.SetActive(false);
        backgroupGo.gameObject.SetActive(false);
        spriteFuwenIcon.gameObject.SetActive(false);
        UIEventListener.Get(tabBtn1).onClick = TabBtnClick;
        UIEventListener.Get(tabBtn2).onClick = TabBtnClick;
        UIEventListener.Get(tabBtn4).onClick = TabBtnClick;
        UIEventListener.Get(tabBtn5).onClick = TabBtnClick;
        UIEventListener.Get(useBtn.gameObject).onClick = UseBtnClick;
        UIEventListener.Get(sellBtn.gameObject).onClick = SellBtnClick;
        UIEventListener.Get(backBtn).onClick = BackBtnClick;

        // Sell success and use success both go to UpdateTmpBaseItem, which picks a slot again
        // after the list changes.
        Messenger.AddListener(BagEvent.SELL_ITEM_SUCCESSED.ToString(), UpdateTmpBaseItem);
        Messenger.AddListener(BagEvent.USE_ITEM_SUCCESSED.ToString(), UpdateTmpBaseItem);
        Messenger.AddListener(BagEvent.UPDATE_ITEM.ToString(), UpdateItemList);
        Messenger.AddListener<ItemVo>(BagEvent.ITEM_ADD.ToString(), AddNewItem);
        // Sell_ITEM_SUCCESSED is a separate enum member from SELL_ITEM_SUCCESSED above; it
        // refreshes the existing grid cells through SellUpdateItem.
        Messenger.AddListener(BagEvent.Sell_ITEM_SUCCESSED.ToString(), SellUpdateItem);
        Messenger.AddListener<int>(BagEvent.UPDATE_ITEM_COUNT.ToString(), UpdateItemNum);

    }

    /// <summary>
    /// Removes the six Messenger handlers using the same event names and delegates as Initialize,
    /// then drops the prefab reference. Nulling itemAsset after the release keeps a second Dispose
    /// from releasing it again.
    /// </summary>
    protected override void Dispose()
    {
        base.Dispose();
        Messenger.RemoveListener(BagEvent.UPDATE_ITEM.ToString(), UpdateItemList);
        Messenger.RemoveListener<ItemVo>(BagEvent.ITEM_ADD.ToString(), AddNewItem);
        Messenger.RemoveListener(BagEvent.Sell_ITEM_SUCCESSED.ToString(), SellUpdateItem);
        Messenger.RemoveListener<int>(BagEvent.UPDATE_ITEM_COUNT.ToString(), UpdateItemNum);

        Messenger.RemoveListener(BagEvent.SELL_ITEM_SUCCESSED.ToString(), UpdateTmpBaseItem);
        Messenger.RemoveListener(BagEvent.USE_ITEM_SUCCESSED.ToString(), UpdateTmpBaseItem);

        if (itemAsset != null)
        {
            itemAsset.ReleaseRef();
            itemAsset = null;
        }
    }

    /// <summary>
    /// Each time the window shows, it resets to the all-items filter and sets oldType to -100, a
    /// value no tab produces, so the next tab click always passes the check in TabBtnClick; it then
    /// rebuilds the grid.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        type = -1;
        oldType = -100;
        uiToggle.value = true;
        UpdateItemList();
    }

    private void BackBtnClick(GameObject obj)
    {
        type = -1;
        oldType = -100;
        base.Close();
    }
    /// <summary>
    /// Maps the clicked tab's GameObject name to a type filter. It rebuilds only when the tab
    /// changed or more than one second has passed since the last accepted click.
    /// </summary>
    private void TabBtnClick(GameObject go)
    {
        switch (go.name)
        {
            case "tabBtn1":
                type = -1;
                break;
            case "tabBtn2":
                type = 0;
                break;
            case "tabBtn3":
                type = 5;
                break;
            case "tabBtn4":
                type = 1;
                break;
            case "tabBtn5":
                type = 6;
                break;
            default:
                break;
        }

        // Example: last accepted click at 4.5 s and the same tab clicked again at 5.0 s: 4.5 + 1 =
        // 5.5 is not below 5.0 and the type is unchanged, so nothing happens. Clicking a different
        // tab at 5.0 s rebuilds at once.
        if (lastOnClickTime + 1 < Time.time || oldType != type)
        {
            // Clearing the selection makes UpdateItemList auto-select slot 0 of the new list.
            mSelectItemIndex = -1;
            lastOnClickTime = Time.time;
            oldType = type;
            UpdateItemList();
        }
    }

    private void UseBtnClick(GameObject go)
    {
        ItemUse(OperationType.USE);
    }

    /// <summary>
    /// Selling is gated by function flag EF_112. When the flag is off, a tip sound and the not-open
    /// message replace the sell panel. BagSellPanel checks the same flag again before sending the
    /// request.
    /// </summary>
    private void SellBtnClick(GameObject go)
    {
        if (!GlobalData.FunctionOpenVO.GetState(Civil.Data.EFunctions.EF_112))
        {
            AudioManager.Play(AudioEnum.Audio_Tips_Window);
            ApplicationGlobal.tooltip.TooltipErrorMessage(GlobalData.FunctionOpenVO.NotOpenTips(Civil.Data.EFunctions.EF_112));
        }
        else
            ItemUse(OperationType.SELL);
    }

    /// <summary>
    /// Takes the grid cell at mSelectItemIndex and hands its ItemVo and the operation to
    /// BagSellPanel, opened on top of this window. If the window stack returns no BagSellPanel,
    /// nothing more happens.
    /// </summary>
    private void ItemUse(OperationType operationType)
    {
        var targetGO = itemsListGrid.GetItem(mSelectItemIndex);
        var item = targetGO.data as ItemVo;

        var panel = WindowStack.Instance.OpenWindow(WindowResId.BagSellPanel, this, false) as BagSellPanel;
        if (panel == null)
            return;
        panel.UpdateView(item, operationType);
    }

    /// <summary>
    /// Index of the selected grid slot; -1 means none, which makes the next list rebuild
    /// auto-select slot 0.
    /// </summary>
    int mSelectItemIndex = -1;
    /// <summary>
    /// Called by BagItem cells, whose ParControl is set to this panel in UpdateItemList. The
    /// clicked cell is stored in itemGo before selecting, because the pop tween in
    /// SelectItemByIndex animates that field.
    /// </summary>
    public void OnItemBtnClick(BagItem bagItem)
    {
        if (bagItem == null)
            return;

        itemGo = bagItem.gameObject;
        SelectItemByIndex(bagItem.itemIndex, false, true);
    }

    /// <summary>
    /// After a sell or use, keeps the current index if a cell exists after it, and otherwise falls
    /// back to slot 0. Example: selection 3 and GetItem(4) returns a cell, so index 3 is selected
    /// again; if GetItem(4) is null, slot 0 is selected.
    /// </summary>
    void UpdateTmpBaseItem()
    {
        var item = itemsListGrid.GetItem(mSelectItemIndex + 1);
        if (item != null)
            SelectItemByIndex(mSelectItemIndex, true);
        else
            SelectItemByIndex(0, true);
    }

    /// <summary>
    /// Refreshes the detail pane from the cell at index and records it as the selection. An index
    /// with no cell returns early and leaves mSelectItemIndex unchanged. isToggle forces the cell's
    /// UIToggle on; isTween plays a 0.4 s scale from 1.2 down to 1 on itemGo.
    /// </summary>
    void SelectItemByIndex(int index, bool isToggle = false, bool isTween = false)
    {
        BaseCustomItem itemData = itemsListGrid.GetItem(index);
        if (itemData == null)
            return;

        // 不知道为什么, 有时候 BagItem 上的 UIToggle.value 为 false, 所以强制设置为 true
        if (isToggle)
        {
            var toggle = itemData.GetComponent<UIToggle>();
            if (toggle != null)
                toggle.value = true;
        }

        var item = itemData.data as ItemVo;
        RefreshItemInfo(item);

        mSelectItemIndex = index;

        if (isTween)
        {
            // AddMissingComponent reuses the TweenScale already on the cell on later clicks, and
            // ResetToBeginning restarts it from 1.2 each time.
            var tween = NGUITools.AddMissingComponent<TweenScale>(itemGo);
            tween.from = new Vector3(1.2f, 1.2f, 1.2f);
            tween.to = new Vector3(1f, 1f, 1f);
            tween.duration = 0.4f;
            tween.ResetToBeginning();
            tween.PlayForward();
        }
    }

    /// <summary>
    /// Fills the detail pane from item, or hides it and shows the empty-bag hint when item is null,
    /// as in an empty slot. The price, use and sell widgets follow item.sell and item.use.
    /// </summary>
    void RefreshItemInfo(ItemVo item)
    {
        labelEquip.text = string.Empty;
        if (item == null)
        {
            SetActivity(false);
            return;
        }
        else
            SetActivity(true);

        // NGUI colour markup: the quality colour opens with [colour] and [-] closes it.
        string prefix = "[" + GameColorUtils.GetColorByQuality((byte)item.quality) + "]";
        labelName.text = prefix + item.name + "[-]";
        #region 物品售卖价格

        labelItemPrice.text = LS.Str("bag_item_price");
        labelPrice.text = item.sell_price.ToString();
        #endregion

        labelDesc.text = "[" + GameColorUtils.BrownStr + "]" + item.info + "[-]";
        labelPrice.gameObject.SetActive(item.sell);
        spritePrice.gameObject.SetActive(item.sell);
        useBtn.gameObject.SetActive(item.use);
        sellBtn.gameObject.SetActive(item.sell);
        if (item.sell)
        {
            // money_type indexes this panel's two-entry table: 0 gives the gold coin sprite, 1 the
            // diamond sprite.
            spritePrice.spriteName = moneyType2SprName[item.money_type];
            spritePrice.MakePixelPerfect();
        }
        else
            labelItemPrice.text = LS.Str("beibao_wufachushou");

        spriteIconBg.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)item.quality, item.type);
        // Types that IsArmFrameLackByType reports show the plain icon over the back background.
        // Type 13 shows a rune-stone composite. All other types show the plain icon alone.
        if (Util.Instance.IsArmFrameLackByType(item.type))
        {
            spriteIcon.spriteName = item.icon.ToString();//设置图片
            backgroupGo.gameObject.SetActive(true);
            spriteFuwenIcon.gameObject.SetActive(false);
            spriteIconBg2.gameObject.SetActive(false);
        }
        else if (item.type == 13)
        {
            // For type 13 the icon comes from the stone's level and runeType. The overlay comes
            // from the remark that BgSprite returns plus the first '_'-separated part of
            // attributes, so "X_Y" gives "X".
            var stoneData = GlobalData.StoneDataMng.GetData(item.itemModelId);
            string remark = string.Empty;
            spriteIcon.spriteName = StoneMatrixBagItem.BgSprite(stoneData.level, stoneData.runeType, out remark);
            string[] attrDes = stoneData.attributes.Split('_');
            string icoName = attrDes[0];
            spriteFuwenIcon.spriteName = StoneMatrixBagItem.RemarkSprite(remark, icoName);
            backgroupGo.gameObject.SetActive(false);
            spriteFuwenIcon.gameObject.SetActive(true);
            spriteIconBg2.gameObject.SetActive(true);
        }
        else
        {
            spriteIcon.spriteName = item.icon.ToString();//设置图片
            backgroupGo.gameObject.SetActive(false);
            spriteFuwenIcon.gameObject.SetActive(false);
            spriteIconBg2.gameObject.SetActive(false);
        }

        // '@' in equipDesc marks a line break.
        labelEquip.text = "[" + GameColorUtils.BrownStr + "]" + item.equipDesc.Replace("@", "\n") + "[-]";
        // Type 6 hides the power label, type 7 shows the required level in it, and any other type
        // hides the whole equipGo block.
        if (item.type == 6)
            LabelPower.gameObject.SetActive(false);
        else if (item.type == 7)
        {
            LabelPower.text = LS.Str("file_cs_BagModule_7") + item.use_limit_level;
            LabelPower.gameObject.SetActive(true);
        }
        else
            equipGo.SetActive(false);
        // When a positive use level is above the player's level, the use button stays visible but
        // its collider is off and its background is darkened. With limit 30 at player level 25 it
        // is disabled; a limit of 0 never disables it.
        if (item.use_limit_level > 0 && item.use_limit_level > GlobalData.PlayerVo.Level)
        {
            useBtn.GetComponent<BoxCollider>().enabled = false;
            spriteUse.color = Color.black;

        }
        else
        {
            useBtn.GetComponent<BoxCollider>().enabled = true;
            spriteUse.color = Color.white;
        }

        SpriteProxy.SetSpriteProxy(spriteIcon, item.atlasType);
    }

    /// <summary>
    /// Switches every detail-pane widget on or off together, with the empty-bag hint always set to
    /// the opposite state.
    /// </summary>
    void SetActivity(bool b)
    {
        spriteIconBg2.gameObject.SetActive(b);
        labelName.gameObject.SetActive(b);
        labelDesc.gameObject.SetActive(b);
        labelPrice.gameObject.SetActive(b);
        useBtn.gameObject.SetActive(b);
        sellBtn.gameObject.SetActive(b);
        leftBg.SetActive(b);
        spriteIcon.gameObject.SetActive(b);
        spriteIconBg.gameObject.SetActive(b);
        spritePrice.gameObject.SetActive(b);
        equipGo.SetActive(b);
        labelItemPrice.gameObject.SetActive(b);
        spriteLeft.SetActive(b);
        backgroupGo.SetActive(b);
        noItemTip.gameObject.SetActive(!b);
        spriteBg.gameObject.SetActive(b);
        spriteNameBg.gameObject.SetActive(b);
        spriteLine.gameObject.SetActive(b);
    }
    /// <summary>
    /// Sell currency sprite names, indexed by ItemVo.money_type.
    /// </summary>
    private static string[] moneyType2SprName = new string[]
    {
        "icon-gold coin", "icon-diamond"
    };

    /// <summary>
    /// Last tab type accepted by TabBtnClick; -100 matches no tab.
    /// </summary>
    private int oldType = -100;
    /// <summary>
    /// Slot list given to the grid: ITEMGRIDNUM entries in which the index equals the item's
    /// position in the GetItems result and unused slots are null.
    /// </summary>
    List<System.Object> ItemDataList = new List<System.Object>();
    /// <summary>
    /// Rebuilds ItemDataList from the current filter and writes each item's index back into
    /// item.pos. While the panel is active in the hierarchy, it creates a BagItem cell from the
    /// prefab under the grid and passes the list and that cell to the grid. A null GetItems result
    /// returns with nothing changed.
    /// </summary>
    void UpdateItemList()
    {
        List<ItemVo> items = GlobalData.ItemDataMng.GetItems(type);

        if (items == null)
            return;

        int allItemCount = items.Count;

        ItemDataList.Clear();
        for (int i = 0; i < ITEMGRIDNUM; i++)
            ItemDataList.Add(null);

        ItemVo item;
        for (int i = 0; i < allItemCount; i++)
        {
            item = items[i];
            if (item == null)
                continue;

            // Null entries are skipped, so their slots stay empty and positions match the source
            // list.
            item.pos = i;
            ItemDataList[item.pos] = item;
        }
        #region 根据数据长度初始化奖牌列表

        if (gameObject.activeInHierarchy)
        {
            GameObject itemGo = NGUITools.AddChild(itemsListGrid.gameObject, itemGoTo);
            BagItem itemBtn = NGUITools.AddMissingComponent<BagItem>(itemGo);
            itemBtn.ParControl = this;
            NGUITools.SetActive(itemGo, true);
            itemsListGrid.SetData(ItemDataList, itemGo);
        }

        #endregion
        #region 山海经手动选中第一个道具
        if (mSelectItemIndex == -1)
            SelectItemByIndex(0, true);
        #endregion

        SetTipState();
    }
    /// <summary>
    /// Same rebuild as UpdateItemList, but the list is pushed into the existing grid cells through
    /// UpdataData2 and no new cell is created.
    /// </summary>
    void SellUpdateItem()
    {
        List<ItemVo> items = GlobalData.ItemDataMng.GetItems(type);

        if (items == null)
            return;

        int allItemCount = items.Count;

        ItemDataList.Clear();
        for (int i = 0; i < ITEMGRIDNUM; i++)
            ItemDataList.Add(null);

        ItemVo item;
        for (int i = 0; i < allItemCount; i++)
        {
            item = items[i];
            if (item == null)
                continue;

            item.pos = i;
            ItemDataList[item.pos] = item;
        }

        if (gameObject.activeInHierarchy)
            itemsListGrid.UpdataData2(ItemDataList);//出售或使用物品时刷新列表
        #region 山海经手动选中第一个道具
        if (mSelectItemIndex == -1)
            SelectItemByIndex(0, true);
        #endregion

        SetTipState();
    }

    /// <summary>
    /// In the all tab every new item is inserted; in any other tab, only items whose type equals
    /// the tab's type.
    /// </summary>
    void AddNewItem(ItemVo item)
    {
        if (type == -1)
        {
            UpdateUseItem(item);
        }
        else
        {
            if (item.type != type)
                return;
            UpdateUseItem(item);
        }
    }

    /// <summary>
    /// Writes the item into the first null slot, or appends it when no slot is free.
    /// </summary>
    void UpdateUseItem(ItemVo item)
    {
        bool placed = false;
        var count = ItemDataList.Count;

        for (int i = 0; i < count; i++)
        {
            if (ItemDataList[i] == null)
            {
                ItemDataList[i] = item;
                placed = true;
                break;
            }
        }
        // Rebuilds pad the list to ITEMGRIDNUM, so appending happens only once all of those slots
        // hold items.
        if (!placed)
            ItemDataList.Add(item);

        itemsListGrid.UpdateData(ItemDataList);
        SetTipState();
    }

    /// <summary>
    /// A count change redraws the grid from the data it already holds, without rebuilding
    /// ItemDataList.
    /// </summary>
    void UpdateItemNum(int itemId)
    {
        itemsListGrid.UpdateData();
    }

    /// <summary>
    /// Shows each tab badge when ItemDataMng reports a tip for its category: tipGo1 for material,
    /// tipGo2 for compound and tipGo3 for stone_equipment.
    /// </summary>
    void SetTipState()
    {
        bool state = GlobalData.ItemDataMng.GetItemTip(ItemBelongType.material);
        tipGo1.SetActive(state);

        state = GlobalData.ItemDataMng.GetItemTip(ItemBelongType.compound);
        tipGo2.SetActive(state);

        state = GlobalData.ItemDataMng.GetItemTip(ItemBelongType.stone_equipment);
        tipGo3.SetActive(state);
    }
}

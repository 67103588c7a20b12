/*
 * Drives one row of the gang shop. OnCreate binds the row's child widgets once and wires the buy
 * button. OnSetItemData stores a Gang_shopData row and shows its price, its item name taken from
 * the first output entry, and its item via SetItemData. RefreshIsOpen swaps the buy button for a
 * level-lock tip depending on the gang's current level. A click sends a buy request with the row's
 * id. The owning panel uses isThisItem to find the row that matches a purchase reply, and
 * ShowSuccessTip to play its floating tip.
 */
using UnityEngine;

public class GangShopItem : CommonItem
{
  
    private GameObject maskGo;
    private GameObject tipGo;
    private GameObject itemObj;
    private UIButton buyBtn;
    private UISprite  consumeIcon;
    
    private Gang_shopData shopData;
    private UILabel btnLabel;
    private UILabel tipLabel;
    private UILabel labelMoney;
    private UILabel labelName;
    /// <summary>
    /// Guards OnCreate, which is called both from Awake and from OnSetItemData.
    /// </summary>
    private bool isInit = false;

    void Awake()
    {
        OnCreate();
    }

    //初始化
    public void OnCreate()
    {
        // Whichever call comes second returns here, so the widgets are bound and the click handler
        // is wired only once.
        if (isInit)
            return;
        isInit = true;

        labelMoney = transform.FindChild("LabelMoney").GetComponent<UILabel>();
        buyBtn = transform.FindChild("LevelUpBtn").GetComponent<UIButton>();
        btnLabel = transform.FindChild("LevelUpBtn/Tip3Label").GetComponent<UILabel>();
        tipLabel = transform.FindChild("LabelTip").GetComponent<UILabel>();
        labelName = transform.FindChild("LabelName").GetComponent<UILabel>();
        itemObj = transform.Find("CommonItem").gameObject;
        consumeIcon = transform.Find("SpriteTipIcon").GetComponent<UISprite>();
        btnLabel.text = LS.Str("common_buy");
        UIEventListener.Get(buyBtn.gameObject).onClick = OnClickBuyButton;
    }

    public bool isThisItem(short goodId)
    {
        if (shopData.id == goodId)
            return true;
        return false;
    }

    public void ShowSuccessTip()
    {
        MoveUpTip.Show(buyBtn.gameObject, itemObj,null);
    }

    public void OnSetItemData(Gang_shopData gangShopData)
    {
        OnCreate();
        shopData = gangShopData;
        // A gang_coin of 0 means the price is shown in crystal. For example, gang_coin 0 and
        // crystal 50 shows 50, while gang_coin 30 shows 30.
        labelMoney.text = gangShopData.gang_coin == 0 ? gangShopData.crystal.ToString() : gangShopData.gang_coin.ToString();
        consumeIcon.spriteName = shopData.consumeIcon;
        OutputDataVO outputData = GlobalData.OutputDataMng.GetNewOutPut(gangShopData.output_id.ToString());
        // Only the first output entry names the item. If no output data is found, the name label
        // keeps its previous text.
        if (outputData != null)
        {
            OutputDataBaseVO outPut = outputData.NewOwnLists[0];
            ItemVo ItemData = GlobalData.ItemDataMng.GetItemData(outPut.outputid);
            labelName.text = ItemData.name;

        }

        SetItemData(gangShopData.output_id);
        RefreshIsOpen();
    }

    public void RefreshIsOpen()
    {
        GangMyVo gangInfoData = GlobalData.GangDataMng.GetGangInfo();
        int gangLevel = gangInfoData.Level;
        // This needs shopData, so OnSetItemData must have run first. Example: at gang level 3 with
        // gang_level 5, the buy button is hidden and the tip shows 5.
        if (gangLevel >= shopData.gang_level)
        {
            buyBtn.gameObject.SetActive(true);
            tipLabel.gameObject.SetActive(false);
        }
        else
        {
            buyBtn.gameObject.SetActive(false);
            tipLabel.gameObject.SetActive(true);
            tipLabel.text = string.Format(LS.Str("gang_jijikaifang"), shopData.gang_level);
        }
    }

    private void OnClickBuyButton(GameObject go)
    {
        // The id is narrowed to short here, which is the same type isThisItem compares against.
        GangController.Instance.CG_GANG_BUY((short) shopData.id);
    }
}

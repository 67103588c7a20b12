/*
 * One tower shop entry built on CommonItem. It shows a Tower_shopData price, item name and icon,
 * chooses between the buy button and a status text, and sends purchase requests. Initialize is
 * guarded by isInit, so Awake and OnSetItemData can both call it. OnSetItemData binds the data and
 * then calls RefreshIsOpen, which can be rerun on its own later. IsThisItem and ShowSuccessTip let
 * the owner find the entry for a purchased id and play the success tip.
 */
using UnityEngine;

/// <summary>
/// 塔商店物品
/// </summary>
public class TowerShopItem : CommonItem
{
    private GameObject maskGo;         // 遮罩
    private GameObject tipGo;          // 提示
    private GameObject itemObj;

    private UIButton buyBtn;         // 购买按钮
    private UISprite consumeIcon;    // 兑换物图标

    private Tower_shopData shopData;
    private UILabel btnLabel;        // 按钮上的文字
    private UILabel tipLabel;     // 已购买或者其他状态
    private UILabel labelMoney;       // 多少钱
    private UILabel labelName;

    /// <summary>
    /// Set by the first Initialize, so widget lookup and the click binding happen only once.
    /// </summary>
    private bool isInit = false;

    private void Awake()
    {
        Initialize();
    }

    public void Initialize()
    {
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
        
        btnLabel.text = LS.Str("tower_duihuan");

        UIEventListener.Get(buyBtn.gameObject).onClick = OnClickBuyButton;

    }

    /// <summary>
    /// Matches on the shop entry id.
    /// </summary>
    public bool IsThisItem(int goodId)
    {
        if (shopData.id == goodId)
        {
            return true;
        }
        return false;
    }

    public void ShowSuccessTip()
    {
        MoveUpTip.Show(buyBtn.gameObject, itemObj, LS.Str("tower_duihuanchenggong"));
    }

    /// <summary>
    /// 填入商品数据
    /// </summary>
    /// <param name="shopData"></param>
    public void OnSetItemData(Tower_shopData shopData)
    {
        Initialize();

        this.shopData = shopData;

        labelMoney.text = shopData.price.ToString();

        OutputDataVO outputVo = GlobalData.OutputDataMng.GetNewOutPut(shopData.outputId.ToString());

        // 名称
        if(outputVo != null)
        {
            // The name comes from the first entry of the output's NewOwnLists. When no output is
            // found, labelName keeps its previous text.
            OutputDataBaseVO outputBaseVo = outputVo.NewOwnLists[0];
            ItemVo itemVo = GlobalData.ItemDataMng.GetItemData(outputBaseVo.outputid);

            labelName.text = itemVo.name;
        }

        // 物品图标
        SetItemData(shopData.outputId);

        RefreshIsOpen();
    }

    /// <summary>
    /// 刷新当前的开放状态
    /// </summary>
    public void RefreshIsOpen()
    {
        // The entry is open only when the player level is at least shopData.playerLevel and
        // CurLevel is strictly above shopData.towerLevel. When open, the button shows while
        // GetBugCountById is below buyCount; otherwise the tower_yiduihuan text shows. When
        // closed, the player-level message takes precedence over the tower-level one. Example: a
        // towerLevel of 10 needs CurLevel 11 or more.
        int playerLevel = GlobalData.PlayerVo.Level;

        if (playerLevel >= shopData.playerLevel && GlobalData.TowerDataMng.CurLevel > shopData.towerLevel)
        {
            bool show = GlobalData.TowerDataMng.GetBugCountById(shopData.id) < shopData.buyCount;
            buyBtn.gameObject.SetActive(show);
            tipLabel.gameObject.SetActive(!show);
            tipLabel.text = LS.Str("tower_yiduihuan");
        }
        else
        {
            buyBtn.gameObject.SetActive(false);
            tipLabel.gameObject.SetActive(true);
            if (playerLevel < shopData.playerLevel)
            {
                tipLabel.text = LS.StrFormat("tower_jikaifang", shopData.playerLevel);
            }
            else
            {
                tipLabel.text = LS.StrFormat("tower_cengkaifang", shopData.towerLevel);
            }
        }
    }


    //================================ 按钮回调相关 =================================

    private void OnClickBuyButton(UnityEngine.GameObject go)
    {
        // 碎片
        if (GlobalData.TowerDataMng.Scrap < shopData.price)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("tower_tip_suipianbuzu"));
            return;
        }

        // Only Scrap is checked against the price here. Purchase limits show up only through
        // RefreshIsOpen hiding the button.
        TowerModel.Instance.CG_TOWER_SHOP_BUY(shopData.id);
    }

}

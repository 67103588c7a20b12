/*
 * One city-war shop entry. Initialize adds a common item widget and caches its parts.
 * OnSetItemData stores the goods and city id, fills in count, price and remaining stock, then
 * SetItem shows the icon and picks a state: not held by the player or their gang, below the level
 * limit, cooling down with a countdown, or buyable. When the countdown finishes, the goods list
 * for the city is requested again. OnBuyButton checks crystal balance, stock and cooldown on the
 * client before sending the buy request.
 */
using UnityEngine;
/// <summary>
/// 城战商店子项
/// </summary>
public class CityWarShopItem : WindowControl
{
    private GameObject btnBuy;
    private GameObject CommonItem;

    private UISprite consumeIcon;
    private UISprite itemIcon;
    private UISprite itemFrame;
    private UISprite fuwenIcon;
    private UILabel lblMoney;
    private UILabel lblBtnBuy;
    private UILabel lblName;
    private UILabel lblLeftNum;
    private UILabel lblTips;
    private UILabel lblItemNum;
    //计时组件
    private Clock timerClock;

    private listCityGoods goodsData;
    private int cityId;
    private ItemToolTipsItemManager tips;

    public override void Initialize()
    {
        // The common item widget is added at offset (4, 76), and the icon, frame, rune icon and
        // count label are found inside it.
        CommonItem = Civil.CommonItem.CivilCommonItem.AddCommonItem(transform.gameObject,new Vector2(4, 76));
        btnBuy = transform.Find("LevelUpBtn").gameObject;
        consumeIcon = transform.Find("SpriteTipIcon").GetComponent<UISprite>();
        itemIcon = CommonItem.transform.Find("Sprite_Icon").GetComponent<UISprite>();
        itemFrame = CommonItem.transform.Find("Sprite_Quality").GetComponent<UISprite>();
        fuwenIcon = CommonItem.transform.Find("Sprite_Icon/Sprite_FuwenIcon").GetComponent<UISprite>();
        lblItemNum = CommonItem.transform.Find("Label_Num").GetComponent<UILabel>();
        lblMoney = transform.Find("LabelMoney").GetComponent<UILabel>();
        lblName = transform.Find("LabelName").GetComponent<UILabel>();
        lblLeftNum = transform.Find("lblLeftNum").GetComponent<UILabel>();
        lblTips = transform.Find("LabelTip").GetComponent<UILabel>();
        lblBtnBuy = transform.Find("LevelUpBtn/Tip3Label").GetComponent<UILabel>();
        lblItemNum.gameObject.SetActive(true);
        tips = CommonItem.gameObject.AddMissingComponent<ItemToolTipsItemManager>();
        lblBtnBuy.text = LS.Str("ex_c_city_war_ui_desc_24");
        // The countdown component is added to the tip label, and the label shows the remaining
        // time.
        timerClock = lblTips.gameObject.AddMissingComponent<Clock>();
        UIEventListener.Get(btnBuy.gameObject).onClick = OnBuyButton;      
    }

    /// <summary>
    /// 设置每项数据
    /// </summary>
    /// <param name="data"></param>
    public void OnSetItemData(listCityGoods data,int id)
    {
        goodsData = data;
        cityId = id;
        lblItemNum.text = data.itemCount.ToString();
        lblMoney.text = data.crystal.ToString();   
        lblLeftNum.text= string.Format(LS.Str("ex_c_city_war_ui_desc_25"), data.goodsCount);
        consumeIcon.spriteName = "icon-chengzhan-hongzuan";
        SetItem(data.itemId);
    }

    /// <summary>
    /// 设置商品图标
    /// </summary>
    /// <param name="itemId"></param>
    private void SetItem(int itemId)
    {
        ItemVo item = GlobalData.ItemDataMng.GetItemData(itemId);
        // An unknown item id returns early and leaves the name, icon and button state from the
        // previous data.
        if (item == null) return;

        lblName.text = item.name;
        SpriteProxy.SetSpriteProxy(itemIcon, item.atlasType);
        itemIcon.spriteName = item.icon.ToString();
        itemFrame.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)item.quality,item.type);
        // Rune items get their icon set through the common item helper, which also fills the rune
        // sub-icon.
        if (item.type == (byte)ItemModel.ItemType.FUWEN)
        {
           Civil.CommonItem.CivilCommonItem.SetMatrixStoneIcon(itemId, itemIcon, fuwenIcon);
        }

        // The checks run in this order: hold, then level, then cooldown. The first one that fails
        // decides what is shown and returns.
        if (!GlobalData.CitySystemVo.IsMyOrGangHold())
        {
            btnBuy.gameObject.SetActive(false);
            lblTips.gameObject.SetActive(true);
            lblTips.text = LS.Str("ex_c_city_war_ui_desc_26");

            return;
        }
        int playerLevel = GlobalData.PlayerVo.Level;
        if (playerLevel < goodsData.limitLevel)
        {
            btnBuy.gameObject.SetActive(false);
            lblTips.gameObject.SetActive(true);
            lblTips.text = string.Format(LS.Str("ex_c_city_war_ui_desc_27"), goodsData.limitLevel);
            return;
        }
        if (IsCountDown())
        {
            btnBuy.gameObject.SetActive(false);
            // Converts the millisecond difference into whole seconds. For example, 90,500 ms gives
            // 90, and the countdown starts at 91.
            long endTime = (goodsData.cdEndTime - TimeManager.Instance.ServerTimeNow) / 1000;
            // With less than 1000 ms left, the result is 0. The buy button is hidden, but no
            // countdown starts and the tip label is left as it was.
            if (endTime > 0)
            {
                lblTips.gameObject.SetActive(true);
                timerClock.CountDown(SetTimer, endTime + 1);
                timerClock.OnFinish = ClokFinish;
            }
        }
        else
        {
            // The item tooltip is set up only in the buyable state.
            tips.SetItemModuleId(item.itemModelId, 0, (byte)item.quality);
            btnBuy.gameObject.SetActive(true);
            lblTips.gameObject.SetActive(false);
        }
    } 

    private void SetTimer(long val)
    {
        // Formats the remaining seconds for the tip label on each countdown tick.
        lblTips.text = GameUtils.GetStringHourTime((int)val, 2);
    }

    private void ClokFinish()
    {
        lblTips.gameObject.SetActive(false);
        // The label is hidden and the goods list for the stored city is requested again.
        CitySystemDataModel.Instance.CG_CITY_GET_GOODS_LIST(cityId);
    }

    private bool IsCountDown()
    {
        long endTime = goodsData.cdEndTime;
        // Returns true only while the end time is strictly later than the server's current time.
        long leftTime = endTime - TimeManager.Instance.ServerTimeNow;
        if (leftTime > 0)
        {
            return true;
        }
        return false;
    }

    private void OnBuyButton(GameObject go)
    {
        int hongZuan = GlobalData.CitySystemVo.crystal;
        // The crystal balance is checked first, then stock and cooldown. Stock and cooldown
        // failures show the same message.
        if (hongZuan < goodsData.crystal)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("ex_c_city_war_ui_desc_28"));
            return;
        }
        if (goodsData.goodsCount <= 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("ex_sc_errorCode_tip_8"));
            return;
        }
        if (IsCountDown())
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("ex_sc_errorCode_tip_8"));
            return;
        }
        CitySystemDataModel.Instance.CG_CITY_BUY_GOODS(goodsData.id);    
    }
}

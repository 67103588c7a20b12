/*
 * A single purchasable row in the cellar list. Initialize binds the labels and the buy button.
 * SetCellarData shows a Pub_wineData row's diamond price and wine count. Clicking buy sends the
 * purchase request by row id, but if the player has too few diamonds it instead opens a two-button
 * alert that can lead to the shop. Initialize must be called before SetCellarData.
 */
using UnityEngine;
using Civil.DataProxies;

public class CellarItem : WindowControl {


    UIButton btnBuy;
    UILabel lblDiamond;
    UILabel lblTitle;
    UILabel lblNum;

    Pub_wineData pubWineData;

    public override void Initialize()
    {
        btnBuy = Find("BuyButton") as UIButton;
        lblDiamond = Find("lblDiamond") as UILabel;
        lblTitle = Find("lblTitle") as UILabel;
        lblNum = Find("LabelNum") as UILabel;
        (Find("lblBuy") as UILabel).text = LS.Str("common_buy");

        UIEventListener.Get(btnBuy.gameObject).onClick = OnBuyCellear;
    }

    public void SetCellarData(Pub_wineData data)
    {
        if (data == null)
        {
            return;
        }
        pubWineData = data;
        lblDiamond.text = pubWineData.diamond.ToString();
        lblTitle.text = LS.Str("pub_04")+ pubWineData.wineCount;
        lblNum.text = pubWineData.wineCount.ToString();
    }

    void OnBuyCellear(GameObject go)
    {
        int num = GlobalData.PlayerVo.diamond;
        // The comparison is strict, so a balance exactly equal to the price goes ahead with the
        // purchase.
        if (num < pubWineData.diamond)
        {
            ApplicationGlobal.alert.Alert.ShowTwoButtonWin(LS.Str("file_cs_NewCardBagModule_1"), delegate() {
            OnBuyDiamond();
            }, delegate() { }, LS.Str("queren_15"));
            return;
        }
        CardModel.Instance.CG_PUB_BUY_WINE(pubWineData.id);
    }

    void OnBuyDiamond()
    {
        // The shop window opens only when recharge is enabled; otherwise an error tooltip is
        // shown.
        if (!GameCommonValue.OpenRecharge) 
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("vip_recharge_function_not_open"));
            return;
        }
        WindowStack.Instance.OpenWindow(WindowResId.ShopPanel, null, false);
    }
}

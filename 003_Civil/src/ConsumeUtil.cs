/*
 * Checks the player's diamond balance before spending and runs the stamina purchase prompt.
 * CheckRationAndTipBuy shows the price of the next stamina purchase. Its confirm callback calls
 * CheckDiamondAndTipRecharge, which either lets the buy request and BUY_RATION broadcast go ahead
 * or offers a recharge dialog.
 */
using UnityEngine;
using DataCenter;

/// <summary>
/// 消费消耗类
/// </summary>
public class ConsumeUtil
{

    /// <summary>
    /// 检测钻石是否足够
    /// </summary>
    /// <param name="diamond"></param>
    /// <returns></returns>
    public static bool CheckDiamondAndTipRecharge(int diamond)
    {
        // Returns false at once while the dialog stays open. The dialog's confirm button opens the
        // shop unless recharging is switched off.
        if (GlobalData.PlayerVo.diamond < diamond)
        {
            AudioManager.Play(AudioEnum.Audio_Tips_Window);
            ApplicationGlobal.alert.Alert.ShowTwoButtonWin(LS.Str("strength_buy_not_diamond"), () => {                
                if (!GameCommonValue.OpenRecharge)
                {
                    ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("vip_recharge_function_not_open"));
                    return;
                }
                WindowStack.Instance.OpenWindow(WindowResId.ShopPanel);
            }, LS.Str("queren_15"));
            return false;
        }
        return true;
    }

    /// <summary>
    /// 购买体力
    /// </summary>
    public static void CheckRationAndTipBuy()
    {
        int tTotalRation = GlobalData.PlayerVo.TotalPurchaseFatigueTime;
        int tRemainingRation = GlobalData.PlayerVo.RemainingPurchaseFatigueTime;
        // Index of the next purchase: with 10 allowed and 7 remaining, this is purchase 4, and its
        // price row is looked up.
        int tBuyRation = tTotalRation - tRemainingRation + 1;

        // With no purchases left, the VIP upgrade prompt is shown instead of a price.
        if (tRemainingRation <= 0)
        {
            VipBuyTips.ShowVipBuyTips(VipBuyType.FATIGUE);
        }
        else
        {
            Ration_buyData costDiamond = GlobalData.PlayerVo.GetRationBuyItemByCount(tBuyRation);
            AudioManager.Play(AudioEnum.Audio_Tips_Window);
            ApplicationGlobal.alert.Alert.ShowTwoButtonWin(string.Format(LS.Str("strength_buy_hint"), costDiamond.diamond, costDiamond.ration), () =>
            {
                // The balance is checked again when the player confirms, not when the dialog
                // opens.
                if (ConsumeUtil.CheckDiamondAndTipRecharge(costDiamond.diamond))
                {
                    PlayerModel.Instance.CG_BUY_RATIONS();
                    Messenger.Broadcast(PlayerInformationEvent.BUY_RATION.ToString());
                }
            }, LS.Str("queren_01"));		
        }
    }
}

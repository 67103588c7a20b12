/// <summary>
/// The tip shown when the player has used up a purchase that the VIP level limits: the next VIP level
/// that allows more, and how many more (VipBuyData.GetMoreBuyNumAndVipLevel), or only "used up" at the top.
/// </summary>
public class VipBuyTips
{
	public static void ShowVipBuyTips(VipBuyType type)
	{
		UpperVip vip = VipBuyData.GetMoreBuyNumAndVipLevel(type);
		string text = LS.Str("yiji_cishuyongwan");
		if (vip.upperLevel > GlobalData.VipMng.CurrentVipLevel)
		{
			text += " VIP" + vip.upperLevel + " +" + vip.extraNum;
		}
		ApplicationGlobal.tooltip.TooltipErrorMessage(text);
	}
}

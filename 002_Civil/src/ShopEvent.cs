/// <summary>
/// 商店事件
/// </summary>
public enum ShopEvent
{
    se_enter_shop,      //进入道具商店
    se_buy_success,     //购买商品成功
    /// <summary>
    /// These are separate from the FirstRechargeEvent members; they are ShopEvent values 2 to 4.
    /// </summary>
    se_first_recharge_check,               // 请求额外赠送信息
    se_first_recharge_push,                // 请求额外赠送信息推送
    se_first_recharge_receive,             // 请求领取额外赠送奖励

	gc_first_recharge,								//查询首充信息
	gc_month_card_info,								//查询月卡信息
	gc_receive_month_card,							//领取月卡每日奖励
	SHOP_DATA = se_enter_shop,
	BUY_GOODS_SUCCEED = se_buy_success,
	MONTH_CARD_INFO = gc_month_card_info,
	Recharge_OK = gc_receive_month_card + 1,
	BUY_MONTH_CARD_OK,
}

/// <summary>
/// 首充事件
/// </summary>
public enum FirstRechargeEvent
{
    /// <summary>
    /// These are separate from ShopEvent's se_first_recharge_ members, which belong to another enum
    /// with other values.
    /// </summary>
    fre_gc_first_recharge_check,               // 请求首充信息
    fre_gc_first_recharge_push,                // 请求首充信息推送
    fre_gc_first_recharge_receive,             // 请求领取首充奖励
    mainUI_gc_first_recharge_check,            // 主界面请求首充信息
    FIRSTCHARGE_STATE,                         // 首充状态 (主界面按钮)
}

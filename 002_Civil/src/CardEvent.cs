/// <summary>
/// 卡牌界面事件
/// </summary>
public enum CardEvent
{
    /// <summary>
    /// ce_select_card is 0 and the default; ce_update_red_dot is 8.
    /// </summary>
    ce_select_card,
    ce_cancel_card,
    ce_use_card,
    ce_sort_card,
    ce_set_area,
    ce_use_card_ok,
    ce_add_card,
    ce_reset_card,              // 卡牌重置
    ce_update_red_dot,          // 红点更新
}

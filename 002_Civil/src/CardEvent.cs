/// <summary>
/// 卡牌界面事件
/// </summary>
public enum CardEvent
{
    ce_select_card,
    ce_cancel_card,
    ce_use_card,
    ce_sort_card,
    ce_set_area,
    ce_use_card_ok,
    ce_add_card,
    ce_reset_card,              // 卡牌重置
    ce_update_red_dot,          // 红点更新
    SELECT = ce_select_card,
    /// <summary>
    /// USE_CARD aliases ce_use_card_ok (5), not ce_use_card (2).
    /// </summary>
    USE_CARD = ce_use_card_ok,
    USE_CARD_OK = ce_use_card_ok,
    ADD_NEW_CARD = ce_add_card,
    BEGINRESET = ce_reset_card,
    /// <summary>
    /// USE is 9, one past ce_update_red_dot, so the members after it run from 10 to 17 without
    /// colliding.
    /// </summary>
    USE = ce_update_red_dot + 1,
    BACK_DRAG_CARD,
    BEGEN_LOCK,
    BEGEN_TICK,
    BIG_CARD,
    CARD_MERCENARY_RED,
    END_DISPLAY_CARD,
    END_DRAG_IN_AREA,
    OnGangMarkRedDot,
    BEGIN_DRAG_CARD = SELECT,
    /// <summary>
    /// END_DRAG_OUT_AREA and USE share 9, and BEGIN_DRAG_CARD is 0.
    /// </summary>
    END_DRAG_OUT_AREA = USE,
}

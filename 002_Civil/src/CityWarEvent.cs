/// <summary>
/// City war events: raw members count implicitly from 0 (cwe_GC_GET_CITY_SHOW) to 26
/// (GC_CITY_GET_HOLD_REWARDS). Most of them then get two alias names, and three new members restart
/// at an explicit 27.
/// </summary>
public enum CityWarEvent
{
    cwe_GC_GET_CITY_SHOW,           // 城池显示
    cwe_Select_Card,                // 点击卡牌
    cwe_Delete_Card,                // 删除卡牌
    cwe_GC_PUSH_CITY_ATTACK,        // 城池攻防
    cwe_FIGHTING,                   // 高亮按钮
    cwe_CAPTURE,                    // 占领
    cwe_DRAG_CARD,                  // 拖动卡牌
    cwe_GC_SET_CITY_ICON,           // 插旗子
    cwe_GC_PUSH_CITY_ICON,          // 获得新旗子
    cwe_Player_Icon,                // 点击头像
    GC_CITY_GET_GOODS_LIST,       // 获取商品列表
    GC_CITY_BUY_GOODS,              // 购买商品
    GC_CITY_PRAISE,                 // 点赞
    GC_CITY_GET_PRAISE_INFO,        // 获取点赞信息
    GC_CITY_GET_HOLD_INFO,          // 获取战功等信息
    GC_CITY_GET_STRONGHOLD_INFO,    // 获取要塞信息
    GC_CITY_USE_VITALITY,           // 城战体力消耗
    GC_CITY_BUY_VILATILY,           // 购买体力
    GC_SET_CITY_NOTICE,             // 设置城池公告
    GC_PUSH_CITY_ADD_PLAYER,        // 有玩家加入
    GC_PUSH_CITY_REMOVE_PLAYER,     // 有玩家离开

    /// <summary>
    /// GC_GET_HOLD_STRATEGOS continues at 21 after the blank line.
    /// </summary>
    GC_GET_HOLD_STRATEGOS,          // 获取城战的锦囊数据
    GC_CITY_PUSH_STRONGHOLD_INFO,   // 城战要塞信息推送
    GC_CITY_PUSH_ATTACK_INFO,       // 城战进攻信息推送
    GC_CITY_GET_WAR_LOGS,           // 获取战报
    GC_PUSH_CITY_ADD_WAR_LOG,       // 推送新战报
    GC_CITY_GET_HOLD_REWARDS,       // 获取长兴城的社稷战，江陵等的山头战奖励
    /// <summary>
    /// SelectCard, DeleteCard and DragCard equal 1, 2 and 6; SetTroop at the end is a third name
    /// for 6.
    /// </summary>
    SelectCard = cwe_Select_Card,
    DeleteCard = cwe_Delete_Card,
    DragCard = cwe_DRAG_CARD,
    FIGHT_NEW_CITY = cwe_FIGHTING,
    CAPTURE_CITY = cwe_CAPTURE,
    CITY_PUSH_ICON = cwe_GC_PUSH_CITY_ICON,
    CITYWAR_PUSH_CITY_ICON = cwe_GC_PUSH_CITY_ICON,
    /// <summary>
    /// GET_CITY_VITALITY_PANEL and CITY_GET_GOODS_LIST are both 10, the goods-list value.
    /// </summary>
    GET_CITY_VITALITY_PANEL = GC_CITY_GET_GOODS_LIST,
    CITY_GET_GOODS_LIST = GC_CITY_GET_GOODS_LIST,
    BUY_CITY_GOODS = GC_CITY_BUY_GOODS,
    CITY_BUY_GOODS = GC_CITY_BUY_GOODS,
    GET_PRAISE_REWARD = GC_CITY_PRAISE,
    CITY_WAR_PRAISE = GC_CITY_PRAISE,
    OPEN_CITY_LIKE_PANEL = GC_CITY_GET_PRAISE_INFO,
    CITY_GET_PRAISE_INFO = GC_CITY_GET_PRAISE_INFO,
    OPEN_CITY_HOLD_PANEL = GC_CITY_GET_HOLD_INFO,
    GET_HOLD_INFO = GC_CITY_GET_HOLD_INFO,
    OPEN_HOLD_STRATEGOS_PANEL = GC_CITY_GET_STRONGHOLD_INFO,
    CITY_GET_STRONGHOLD_INFO = GC_CITY_GET_STRONGHOLD_INFO,
    /// <summary>
    /// EMBATTLE_REFRESH_VITALITY and CITY_WAR_UPDATE_VITALITY are both the vitality-use value 16.
    /// </summary>
    EMBATTLE_REFRESH_VITALITY = GC_CITY_USE_VITALITY,
    CITY_WAR_UPDATE_VITALITY = GC_CITY_USE_VITALITY,
    SAVE_GANG_NOTICE = GC_SET_CITY_NOTICE,
    CITY_WAR_SET_NOTICE = GC_SET_CITY_NOTICE,
    ADD_ONE_USER_REFRESH = GC_PUSH_CITY_ADD_PLAYER,
    ENTER_CITY_WAR_INNER = GC_PUSH_CITY_ADD_PLAYER,
    REMOVE_ONE_USER_REFRESH = GC_PUSH_CITY_REMOVE_PLAYER,
    LEAVE_CITY_WAR_INNER = GC_PUSH_CITY_REMOVE_PLAYER,
    CHECK_STRATEGOS_CARD = GC_GET_HOLD_STRATEGOS,
    GetStrongholdLineup = GC_GET_HOLD_STRATEGOS,
    CITY_STRONGHOLD_INFO_REFRESH = GC_CITY_PUSH_STRONGHOLD_INFO,
    PUSH_STRONGHOLD_INFO = GC_CITY_PUSH_STRONGHOLD_INFO,
    GET_PUSH_ATTACK_INFO = GC_CITY_PUSH_ATTACK_INFO,
    PUSH_ATTACK_INFO = GC_CITY_PUSH_ATTACK_INFO,
    ADD_WAR_LOGS = GC_CITY_GET_WAR_LOGS,
    /// <summary>
    /// CITY_WAR_HOLD_REWARD shares the war-log value 24 with ADD_WAR_LOGS. The hold-rewards value
    /// 26 is reached as GET_CITY_HOLD_AWARD or CITY_WAR_HOLD_RECEIVER_REWARD.
    /// </summary>
    CITY_WAR_HOLD_REWARD = GC_CITY_GET_WAR_LOGS,
    SHOW_CITY_WAR_LOG_RED_POINT = GC_PUSH_CITY_ADD_WAR_LOG,
    CITY_WAR_LOG_PUSH = GC_PUSH_CITY_ADD_WAR_LOG,
    GET_CITY_HOLD_AWARD = GC_CITY_GET_HOLD_REWARDS,
    CITY_WAR_HOLD_RECEIVER_REWARD = GC_CITY_GET_HOLD_REWARDS,
    /// <summary>
    /// The explicit 27 is one past GC_CITY_GET_HOLD_REWARDS, so it neither skips nor reuses a
    /// value; the next two members are 28 and 29.
    /// </summary>
    CITY_ATTACK_STATE_UPDATE = 27,
    CITY_WAR_CLICK_STRONGHOLD_BUTTON,
    CHECK_CASTLE_DATA,
    SetTroop = cwe_DRAG_CARD,
}

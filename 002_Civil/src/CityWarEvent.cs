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
    /// <summary>
    /// The names switch from the cwe_ prefix to GC_ here, but the numbering continues: this member
    /// is 10. The blank line before GC_GET_HOLD_STRATEGOS skips no value, so that member is 21.
    /// </summary>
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

    GC_GET_HOLD_STRATEGOS,          // 获取城战的锦囊数据
    GC_CITY_PUSH_STRONGHOLD_INFO,   // 城战要塞信息推送
    GC_CITY_PUSH_ATTACK_INFO,       // 城战进攻信息推送
    GC_CITY_GET_WAR_LOGS,           // 获取战报
    GC_PUSH_CITY_ADD_WAR_LOG,       // 推送新战报
    GC_CITY_GET_HOLD_REWARDS,       // 获取长兴城的社稷战，江陵等的山头战奖励
}

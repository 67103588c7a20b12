/// <summary>
/// Role level and VIP events 0 to 5, with FIGHTING_CHANGED fixed at 6, then three aliases such as
/// VIP_UPGRADE for the push value 5.
/// </summary>
public enum RoleEvent
{
    GC_LEVELUP,                 // 升级
    GC_LEVEL_GET_EXP,           // 获得经验
    GC_LEVEL_INFO,              // 等级信息
    GC_VIP_GOODS_LIST,          // VIP商品列表
    GC_VIP_RECEIVE_GOODS,       // 领取VIP商品
    GC_VIP_UPGRADE_PUSH,        // VIP升级推送
    FIGHTING_CHANGED = 6,
    EVENT_EXP_CHANGE = GC_LEVEL_GET_EXP,
    EVENT_LEVEL_CHANGE = GC_LEVEL_INFO,
    VIP_UPGRADE = GC_VIP_UPGRADE_PUSH,
}

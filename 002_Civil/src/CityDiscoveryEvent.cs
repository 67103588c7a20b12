/// <summary>
/// City exploration events numbered 0 to 8 in order; the upper-case members are new values, not
/// aliases.
/// </summary>
public enum CityDiscoveryEvent
{
    sce_show_next_item,

    cde_GC_EXPLORE_CITY,             // 城镇探索
    cde_GC_MANY_EXPLORE_CITY,         // 战斗后扫荡城镇方阵
    cde_GC_GC_RECEIVE_CITY_CHEST,    // 领取城镇宝箱
    cde_GC_GET_EXPLORE_INFO,            // 城镇探路信息
	CITY_DISCOVERY_MAIN,
	CITY_DISCOVERY_RES,
	CITY_DISCOVERY_MORE_RES,
	CITY_DISCOVERY_CHEST,
}

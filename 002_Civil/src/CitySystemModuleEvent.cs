/// <summary>
/// City system events take implicit values from 0 (GC_GET_CITY) to 47 (SHOW_FIGHT_PANEL), then
/// aliases reuse them. Several aliases pair a panel name with a protocol name, so raising either
/// name is the same event.
/// </summary>
public enum CitySystemModuleEvent
{
    GC_GET_CITY,
    GC_EXPLORE, // 探索结果
    GC_UPDATE_CITY_INFO, // 更新城镇信息
    GC_UPDATE_CITY_DUN_STAR, // 更新城镇副本明星
    cse_show_sweep_panel, // 打开城镇之外副本扫荡界面
    cse_show_fight_panel, // 打开城镇之外副本战斗界面
    cse_hide_some_panel, // 隐藏城镇之外副本界面
    sce_show_next_item, // 城镇探索开始显示下一个
    cse_hide_all_panel, // 隐藏整个界面
    cse_show_inner_city_panel,  // 显示城镇内部界面
    GC_CITY_DUNGEON_RESULT, // 城镇副本结算获取奖励
    GC_CITY_SWEEP, // 城镇副本扫荡
    cse_goto_city, // 跳到该城镇
    cse_change_current_city, // 改变当前城市
    cse_open_citywar, // 快速战争
    cse_pass_the_city, // 快速扫荡
    cse_move_to_city_directly, // 直接移动到该城市界面
    case_box_city_init, // 初始化当前城镇宝箱
    case_box_onClick, // 城镇宝箱点击
    cse_goto_the_city_inner, // 跳转选中城市内部
    cse_goto_the_city_panel, // 跳转选中城市界面
    cse_GC_GIVE_UP_CITY, // 放弃城镇
    cse_update_main_salary, // 更新千秋俸禄数据
    GC_GET_EMBATTLE_INFO,  // 获取阵容信息
    GC_CITY_EMBATTLE, // 装配阵容
    GC_FIGHT_CONSUME_BUY, // 继续挑战
	cse_goto_last_owned_city_inner,  //跳转到已经拥有的最后城市
	/// <summary>
	/// BATTLE continues the implicit count at 27, one past cse_goto_last_owned_city_inner.
	/// </summary>
	BATTLE,
	CHECK_NEW_CITY,
	CITY_CHANGE,
	CITY_DUN_RESULT,
	CITY_EXPLORE_UPDATE,
	CITY_GROUP_UPDATE,
	CITY_STATE_UPDATE,
	CITY_STATUS_UPDATE,
	CITY_SYSTEM_RESULT_PANEL_REMOVE_SHOW,
	DUNGEON_AWARD_UPDATE,
	EnterCity,
	ENTRY_OF_FIGHT_BOSS,
	GoToCity,
	HIDE_CITY_PANEL,
	MOVE_LAST_OWNED_CITY,
	MOVE_LAST_OWNED_CITY_AND_OPEN,
	MOVE_TO_THE_CITY,
	MOVE_TO_THE_CITY_PANEL,
	OpenCityWarView,
	SHOW_CITY_PANEL,
	SHOW_FIGHT_PANEL,
	ROLE_GO_CITY = GoToCity,
	CITY_OPEN_CITYINNER = EnterCity,
	CITY_OPEN_CITYWAR = OpenCityWarView,
	/// <summary>
	/// GC_SHOW_CITY is CITY_EXPLORE_UPDATE (31), while UPDATA_EXPLORE points at CITY_GROUP_UPDATE
	/// (32).
	/// </summary>
	GC_SHOW_CITY = CITY_EXPLORE_UPDATE,
	UPDATA_EXPLORE = CITY_GROUP_UPDATE,
	UPDATE_CITY_INFO = GC_UPDATE_CITY_INFO,
	UPDATE_CITY_STAR = DUNGEON_AWARD_UPDATE,
	CITY_GET_EMBATTLE_INFO = GC_GET_EMBATTLE_INFO,
	/// <summary>
	/// Fetching embattle info and opening the strategos lineup are one value (23), so the event
	/// alone cannot tell them apart.
	/// </summary>
	CITY_STRATEGOS_EMBATTLE_OPEN = GC_GET_EMBATTLE_INFO,
	CITY_EMBATTLE_UPDATE = GC_CITY_EMBATTLE,
	CITY_STRATEGOS_EMBATTLE_UPDATE = GC_CITY_EMBATTLE,
	CITY_FIGHT_CONSUME_BUY_SUCC = GC_FIGHT_CONSUME_BUY,
	/// <summary>
	/// Because these are explicit aliases, an implicit member appended here would count from 26 and
	/// collide with cse_goto_last_owned_city_inner.
	/// </summary>
	FIGHT_CONSUME_BUY_UPDATE = GC_FIGHT_CONSUME_BUY,
}

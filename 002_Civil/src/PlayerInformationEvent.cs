/// <summary>
/// 修改个人信息事件
/// </summary>
public enum PlayerInformationEvent
{
	pie_gc_player_update_icon,          			// 更改头像
	pie_gc_player_update_name,          			// 更改姓名
	pie_gc_player_update_name_after_update_data,	// 更改姓名完毕之后
	pie_finish_update_icon,            				// 完成更新图标
	pie_Exit_Game,									// 退出
	pie_BuyOrder,			  						// 支付
	EXIT_GAME = pie_Exit_Game,
	/// <summary>
	/// BUY_RATION is 6, a new value one past pie_BuyOrder (5), not an alias of it.
	/// </summary>
	BUY_RATION = pie_BuyOrder + 1,
	EVENT_CHANGE_NAME = pie_gc_player_update_name,
	/// <summary>
	/// EDITOR_NAME and EVENT_CHANGE_NAME both equal pie_gc_player_update_name (1).
	/// </summary>
	EDITOR_NAME = pie_gc_player_update_name,
	UPDATE_ICON = pie_gc_player_update_icon,
	NAME_UPDATED = pie_gc_player_update_name_after_update_data,
}

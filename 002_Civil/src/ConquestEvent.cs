/// <summary>
/// Conquest match events numbered 0 to 24 in declaration order, with no aliases; blank lines and
/// comments do not skip values.
/// </summary>
public enum ConquestEvent{
	conq_start_match ,                       //开始匹配
	conq_update_gold ,                       //更新金币
	conq_update_diamond ,                    //更新钻石
	se_selected_strategos_item ,             //选中锦囊列表中的锦囊
	conq_update_strategos_list ,             //更新锦囊列表里面的item
	conq_cancel_match,                       //取消匹配
	conq_cancel_matchSuccess ,               //取消匹配成功
	conq_show_bigmap ,                       //显示BigMap
	conq_hide_bigmap ,                       //隐藏BigMap
	conq_match_success , 

	/// <summary>
	/// con_start_match is 10 and has nothing to do with conq_start_match (0); the two never compare
	/// equal.
	/// </summary>
	con_start_match,//开始匹配
	con_receive_wood_treasure,//通过时限(木)100%增加一份额外奖励
	con_receive_con_win_treasure,//通过时限(x连胜)100%
	con_receive_gold_treasure,//铜钱宝箱
	con_receive_countdown_treasure,//倒计时宝箱
	con_conquest_info,//进入界面push
	conq_conquest_timer_treasure,//计时器本地
    conq_push_wood_cd_timer, 
    conq_push_win_cd_timer,
    /// <summary>
    /// conq_GC_CONQUEST_STATE is 19. The season members that follow (21 to 24) share names, not
    /// values, with QualifyingEvent.
    /// </summary>
    conq_GC_CONQUEST_STATE,     //推送匹配状态
    conq_GC_Check_Player_Info,  //检查玩家信息
    conq_GC_GET_PLAYER_SEASON_INFO,
    conq_GC_GET_TOTAL_SEASON_INFO,
    conq_GC_GET_SEASON_HISTROY_INFO,
    conq_GC_PUSH_SEASON_REWARDS,
}

/// <summary>
/// 排位赛事件
/// </summary>
public enum QualifyingEvent
{
    /// <summary>
    /// Numbered 0 to 12 in order. Members whose names also appear in ConquestEvent, such as
    /// conq_GC_GET_PLAYER_SEASON_INFO (8 here, 21 there), are unrelated values of a different type.
    /// </summary>
    conq_GC_QUALIFYING_DATA,                //排位数据
    conq_GC_QUALIFYING_REMOVE_MATCH,        //取消匹配
    conq_GC_QUALIFYING_INFO,                //排位信息
    conq_GC_UPDATE_QUARTZ,
    conq_GC_WOOD_TREASURE_TIME,
    conq_GC_C_WIN_TREASURE_TIME,
    conq_GC_QUALIFYING_RECEIVE_TREASURE,    //领取宝箱
    conq_GC_CHECK_PLAYER_INFO,              //检查玩家信息
    conq_GC_GET_PLAYER_SEASON_INFO,
    conq_GC_GET_TOTAL_SEASON_INFO,
    conq_GC_GET_SEASON_HISTROY_INFO,
    conq_GC_PUSH_SEASON_REWARDS,
    conq_GC_APPLY_MATCH_QUALIFYING,         //申请匹配
    CANCEL_SUCCEES = conq_GC_QUALIFYING_REMOVE_MATCH,
    QUALIFY_INFO = conq_GC_QUALIFYING_INFO,
    CAN_MATCH_BATTLE = conq_GC_APPLY_MATCH_QUALIFYING,
    NOTICE_PUSH_TIME = conq_GC_WOOD_TREASURE_TIME,
    NOTICE_WIN_PUSH_TIME = conq_GC_C_WIN_TREASURE_TIME,
    OPEN_QUALIFYING_TREASURE = conq_GC_QUALIFYING_RECEIVE_TREASURE,
    /// <summary>
    /// CHECK_TIMER_TYPE restarts at 13, one past CAN_MATCH_BATTLE, so the last two members are 14
    /// and 15.
    /// </summary>
    CHECK_TIMER_TYPE = conq_GC_APPLY_MATCH_QUALIFYING + 1,
    NOTICE_UPDATEQUALIFYMG,
    OPEN_AWARD_WINDOW,
}

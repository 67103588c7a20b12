/// <summary>
/// Mission events numbered 0 to 11 in order, with two aliases, followed by a second run fixed to
/// start at 12.
/// </summary>
public enum MissionEvent
{
    me_get_mission ,                // 获取任务
    me_GC_MISSION_PUSH_STATUS ,     // 点击领取奖励的推送状态改变
    me_handler_mission ,            // 提交任务
    me_main_mission,                // 主线任务
    me_end_dialogue,                // 结束剧情对话
    me_broadcast_achievement,		// 广播横幅
    me_goto_mission,				// 跳转任务
    me_GC_MISSION_TALK,				// 通过通知中断任务检查
    me_finish_main_mission,         // 完成主线任务推送
    GROW_MISSION_UPDATE,            // 成长任务信息
    DAILY_MISSION_UPDATE,			// 日常任务信息
    me_eye_effect,                  //眼睛效果
    EVENT_GROW_FOR_WELFARE_UPDATE = GROW_MISSION_UPDATE,
    EVENT_DAILYMISSIONINFO_UPDATE = DAILY_MISSION_UPDATE,
    /// <summary>
    /// CLICK_MISSION_NAV_MOVE is set to 12, one past me_eye_effect. The names after it on these
    /// lines count on to TRIGGER_SHOW_CITY_PROPERTY at 23.
    /// </summary>
    CLICK_MISSION_NAV_MOVE = 12, DIALOG_CLOSE, EVENT_CHECK_NAVIGATOR, EVENT_CHECK_RED_TIP, EVENT_MISSION_ADD_SUCCESS,
    EVENT_MISSION_ADD_SUCCESS_UPDATE, EVENT_MISSION_SUBMIT_SUCCESS, EVENT_MISSION_UPDATE, MISSION_CITY_ENABLE,
    MISSION_DO_NAV_MOVE, PLAY_SOUND_CLOSEEYE, TRIGGER_SHOW_CITY_PROPERTY,
    /// <summary>
    /// MISSION_NOTIFY is EVENT_MISSION_UPDATE (19), and MISSOIN_DONE is
    /// EVENT_MISSION_SUBMIT_SUCCESS (18).
    /// </summary>
    GoGetMission = CLICK_MISSION_NAV_MOVE, MISSION_NOTIFY = EVENT_MISSION_UPDATE, MISSOIN_DONE = EVENT_MISSION_SUBMIT_SUCCESS,
}

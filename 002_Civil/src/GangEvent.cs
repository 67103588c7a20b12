/// <summary>
/// Gang events: raw members count implicitly from 0 to 30 in declaration order. Aliases then give
/// many of them a GangEvent_N name and one or more protocol-style names. Aliases add no values, so
/// the only new value after the raw block is the explicit one at the end.
/// </summary>
public enum GangEvent
{
    gang_event_get_gang_info ,          //获取到帮派信息
    gang_event_dismiss ,                //解散帮派（客户端自己解散）
    gang_event_kick_me ,                //自己被踢出帮派（打开帮派界面推送）
    gang_event_kick_other ,             //踢出帮派（客户端自己踢出）
    gang_event_new_member ,             //新成员加入帮派（打开帮派界面推送）
    gang_event_changeJob ,              //修改职位（客户端自己修改）
    gang_event_member_online,           //有成员上线（打开帮派界面推送）
    gang_event_new_gang,                //创建帮派
    gang_event_member_name,             //帮派等级名字获取
    gang_event_other_gang_dismiss,      //申请页面解散
    gang_event_someone_apply_ourgang,   //设置页面有人申请
    gang_event_press_dissmiss_button,   //点击发出解散
    gang_event_get_shengyan,            //获取圣艳祠
    gang_event_receive_shengyan,        //领取圣艳祠贡品
    gang_event_own_mercenary,           //我持有的佣兵
    gang_event_hold_mercenary,          //他人持有的佣兵
    gang_event_back_mercenary,          //归还佣兵
    gang_event_all_mercenary,           //可租借的佣兵列表
    /// <summary>
    /// GC_GANG_RENT_MERCENARY is a raw member with its own value 18, between
    /// gang_event_all_mercenary (17) and gang_event_mercenary (19), so it differs from
    /// GC_GANG_ALL_MERCENARY.
    /// </summary>
    GC_GANG_RENT_MERCENARY,             //可租借的佣兵列表
    gang_event_mercenary,               //租用佣兵
    gang_event_update_apply_ourgang,    //申请页面推送
    gang_event_refresh_hall_all,        //帮派战厅信息
    gang_event_refresh_hall_log,        //帮派战厅日志
    gang_war_open_state,                //帮派战积分里的战斗状态
    gang_war_leader_cmd,                //军神选择出征敌人
    gang_war_push_command,              //推送军神出征指挥
    gang_war_gang_rank,                 //帮派战排行（打开）
    gang_war_player_rank,               //帮派战玩家排行（打开）
    gang_war_gang_his_rank,             //帮派战排行（历史）
    gang_war_player_his_rank,           //帮派战玩家排行（历史）
    GC_GANG_ACCEPT_RED_DOT,             //申请红点
    /// <summary>
    /// In each GangEvent_N alias, N is the value of its target; for example, GangEvent_8 is
    /// gang_event_member_name, 8. Values such as 7 and 9 have no GangEvent_ name.
    /// </summary>
    GangEvent_0 = gang_event_get_gang_info, GC_GET_GANG = gang_event_get_gang_info,
    GangEvent_1 = gang_event_dismiss, GC_PUSH_DISMISS = gang_event_dismiss,
    /// <summary>
    /// GC_GET_PP is the kick-me value 2, and GC_CHANGE_MEMBER_MEMBER below is the kick-other value
    /// 3.
    /// </summary>
    GangEvent_2 = gang_event_kick_me, GC_GET_PP = gang_event_kick_me,
    GangEvent_3 = gang_event_kick_other, GC_CHANGE_MEMBER_MEMBER = gang_event_kick_other,
    GangEvent_4 = gang_event_new_member, GC_PUSH_NEW_MEMBER = gang_event_new_member,
    GangEvent_5 = gang_event_changeJob, GC_PUSH_JOB = gang_event_changeJob,
    GangEvent_6 = gang_event_member_online, GC_PUSH_ONLINE = gang_event_member_online,
    GangEvent_8 = gang_event_member_name, GC_PUSH_MEMBER_NAME = gang_event_member_name,
    GangEvent_10 = gang_event_someone_apply_ourgang, GC_REQUEST = gang_event_someone_apply_ourgang,
    GangEvent_11 = gang_event_press_dissmiss_button, GC_CHANGE_TIME = gang_event_press_dissmiss_button,
    /// <summary>
    /// Four names share 12 here, and one switch may use only one of them as a case label.
    /// </summary>
    GangEvent_12 = gang_event_get_shengyan, GC_GET_FEAST = gang_event_get_shengyan, GC_GET_FEAST_INFO = gang_event_get_shengyan, GET_FEAST_INFO = gang_event_get_shengyan,
    GangEvent_13 = gang_event_receive_shengyan, GC_RECEIVE_GANG_FEAST = gang_event_receive_shengyan,
    GC_GANG_GET_MERCENARY = gang_event_own_mercenary,
    GC_GANG_HOLD_MERCENARY = gang_event_hold_mercenary,
    GC_GANG_BACK_MERCENARY = gang_event_back_mercenary,
    /// <summary>
    /// GC_GANG_GET_ALL_MERCENARY and GC_GANG_ALL_MERCENARY are both 17.
    /// </summary>
    GC_GANG_GET_ALL_MERCENARY = gang_event_all_mercenary, GC_GANG_ALL_MERCENARY = gang_event_all_mercenary,
    GC_GET_GANG_MERCENARY = gang_event_mercenary,
    /// <summary>
    /// gang_event_refresh_hall_all (21) answers to three more names.
    /// </summary>
    GangEvent_21 = gang_event_refresh_hall_all, UPDATE_GANG = gang_event_refresh_hall_all, GC_SET_INFO = gang_event_refresh_hall_all,
    GET_GANG_HALL_LOG = gang_event_refresh_hall_log,
    GC_GET_GANG_WAR_STATE = gang_war_open_state, GANG_WAR_CHANGE_STATE = gang_war_open_state,
    GANGWAR_LEADER_COMMAND = gang_war_leader_cmd,
    GANG_WAR_PUSH_CMD = gang_war_push_command,
    GC_GANG_WAR_GET_GANG_RANK = gang_war_gang_rank,
    GC_GANG_WAR_GET_PLAYER_RANK = gang_war_player_rank,
    GC_GANG_WAR_GET_HIS_GANG_RANK = gang_war_gang_his_rank,
    GC_GANG_WAR_GET_HIS_PLAYER_RANK = gang_war_player_his_rank,
    /// <summary>
    /// Without the explicit value, this member would follow gang_war_player_his_rank (29) and take
    /// 30, equal to GC_GANG_ACCEPT_RED_DOT. The explicit value places it one past that member
    /// instead, at 31.
    /// </summary>
    GANG_WAR_START_OPEN_ACTIVITY = GC_GANG_ACCEPT_RED_DOT + 1,                // 帮派战开启活动提示 (主界面)
}

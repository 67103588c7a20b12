/// <summary>
/// Game-wide events marked [CustomLuaClass] and numbered 0 to 11 in order. BATTLE_START and
/// START_BATTLE both equal ge_battle_start (5).
/// </summary>
[CustomLuaClass]
public enum GameEvent
{
    ge_req_config,
    ge_config_loaded,
    ge_check_config,
    ge_scene_loaded,
    ge_effects_gc,
    ge_battle_start,
    ge_battle_end,
    ge_heart,
    ge_sys_props_notify,            //系统参数通知请求
    ge_sys_props_remote,            //系统参数通知
    ge_error_info_status,           //错误信息显示状态 bool
    ge_error_info_string,           //错误信息显示
    BATTLE_START = ge_battle_start,
    START_BATTLE = ge_battle_start,
    BATTLE_END = ge_battle_end,
    /// <summary>
    /// Set one past ge_error_info_string (11), so the block that follows runs from 12 to 18 without
    /// reusing an aliased value.
    /// </summary>
    BATTLE_GUIDE_RECOVER_UI_CONTROL = ge_error_info_string + 1,
    effect_return,
    GAME_UPDATE_NETWORK_STATE,
    ON_LOADING_COMPLETED,
    POOL_PUSH,
    UI_CLOSE_RESULT,
    UI_REMOVE_PRINT_WINDOW,
}

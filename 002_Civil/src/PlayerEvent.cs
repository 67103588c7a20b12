public enum PlayerEvent
{
    pe_get_curr_power,          // 获取当前体力
    pe_update_power,            // 刷新体力
    pe_update_diamond,          // 更新钻石
    pe_update_gold,             // 更新铜币
    pe_update_basis,            // 更新基业
    pe_update_player_name,      // 更新玩家名字
    pe_check_player_info,       // 获取确认玩家信息
    /// <summary>
    /// The tween members are separate values from pe_update_diamond, pe_update_gold and
    /// pe_update_power above.
    /// </summary>
    pe_update_tween_diamond,    // 更新钻石(让)
    pe_update_tween_gold,       // 更新铜币(让)
    pe_update_tween_power,      // 更新体力(让)
    pe_check_rename,            // 检查改名条件
    GC_PLAYER_UPDATE_NAME = pe_update_player_name,
}

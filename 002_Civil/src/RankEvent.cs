public enum RankEvent
{
    rank_show_player_info,      // 显示玩家信息
    GC_RANKLIST_LIST,           // 排行榜列表
    /// <summary>
    /// This is a separate member from ConquestEvent's conq_GC_Check_Player_Info, and the two enums
    /// do not share values.
    /// </summary>
    GC_Check_Player_Info,       // 检查玩家信息
}

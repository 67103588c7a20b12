public enum DialEvent
{
    /// <summary>
    /// Values run 0 to 4 by position, so de_RICH_REPLACE_DIAL is 4.
    /// </summary>
    de_GC_LOSER_DIAL,               // 获取庶务处数据
    de_GC_LOSER_TURN,               // 庶务处翻牌奖励
    de_GC_RICH_DIAL,                // 辉煌处数据
    de_GC_RICH_TURN,                // 辉煌处翻牌奖励
    de_RICH_REPLACE_DIAL             // 辉煌处替换的武将列表
}

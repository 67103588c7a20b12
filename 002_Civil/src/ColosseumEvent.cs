/// <summary>
/// 竞技场
/// </summary>
public enum ColosseumEvent
{
    /// <summary>
    /// 竞技场基本信息
    /// </summary>
    cs_GC_COLOSSEUM_SYSTEM,
    /// <summary>
    /// 挑战玩家
    /// </summary>
    cs_GC_COLOSSEUM_DUN,
    /// <summary>
    /// 鼓舞
    /// </summary>
    cs_GC_COLOSSEUM_BUFF,
    /// <summary>
    /// 消息广播
    /// </summary>
    cs_GC_NOTICE,
    /// <summary>
    /// 挑战结算
    /// </summary>
    cs_GC_COLOSSEUM_DUN_RESULT,
    OnUpdateReward
}

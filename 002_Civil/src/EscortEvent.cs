/// <summary>
/// Values run 0 to 3 by position, and es_GC_ESCORT_SYSTEM is the default.
/// </summary>
public enum EscortEvent
{
    /// <summary>
    /// 押送系统
    /// </summary>
    es_GC_ESCORT_SYSTEM,

    /// <summary>
    /// 拦截
    /// </summary>
    es_GC_ESCORT_DUN,

    /// <summary>
    /// 战斗结算
    /// </summary>
    es_GC_ESCORT_DUN_RESULT,

    /// <summary>
    ///被拦截成功，关闭客户端战斗 
    /// </summary>
    es_GC_ESCORT_SWEEP,

    SetEscortPanel = es_GC_ESCORT_SYSTEM,
    ESCORT_REFRESH = es_GC_ESCORT_SYSTEM,
    SetEscortResultPanel = es_GC_ESCORT_DUN_RESULT,
    SetSweepResultPanel = es_GC_ESCORT_SWEEP,
    ESCORT_UPDATE_SWEEP = es_GC_ESCORT_SWEEP,
    ESCORT_VIP_UPDATE,
}

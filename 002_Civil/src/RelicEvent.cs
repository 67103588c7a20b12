/// <summary>
/// Event enum with a single member, GC_GET_FUBEN_INFO, whose value is 0.
/// </summary>
public enum RelicEvent
{
    GC_GET_FUBEN_INFO,          // 获取副本信息
}

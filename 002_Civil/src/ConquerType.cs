/// <summary>
/// 城池类型
/// </summary>
public enum ConquerType
{
    /// <summary>
    /// Values start at 1, so an unset ConquerType is 0, which names no city type.
    /// </summary>
    ctImperialCity = 1,     // 皇城
    ctBigCity = 2,          // 大城
    ctMiddleCity = 3,       // 中城
    ctSmallCity = 4,        // 小城
}

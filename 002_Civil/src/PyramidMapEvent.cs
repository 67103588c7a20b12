/// <summary>
/// 金字塔
/// </summary>
public enum PyramidMapEvent
{
    /// <summary>
    /// 基本|救赎罐
    /// </summary>
    pm_PYRAMID_SYSTEM,

    /// <summary>
    /// 挑战
    /// </summary>
    pm_PYRAMID_DUN,

    /// <summary>
    /// 领取宝箱
    /// </summary>
    pm_PYRAMID_CHEST,

    /// <summary>
    /// 挑战结算
    /// </summary>
    pm_PYRAMID_DUN_RESULT,

    ON_RECV_PYRAMID_DATA = pm_PYRAMID_SYSTEM,
    ON_RECV_PYRAMID_CHEST = pm_PYRAMID_CHEST,
}

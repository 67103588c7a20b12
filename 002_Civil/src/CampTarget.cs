/// <summary>
/// 单位作用对象（用于判断条件是否满足和作用目标阵营）
/// </summary>
public enum CampTarget
{
    /// <summary>
    /// 己方阵营
    /// </summary>
    Own,

    /// <summary>
    /// 敌方阵营
    /// </summary>
    Enemy,

    /// <summary>
    /// 所有阵营
    /// </summary>
    All,
}

/// <summary>
/// Event name strings; listeners must use the same constant, so changing a value breaks any
/// subscription made with the literal.
/// </summary>
public class BigSailEvent
{
    /// <summary>
    /// 网络更新信息 
    /// </summary>
    public const string NetCityInfo = "BigSailEvent_NetUpdateInfo";
    /// <summary>
    /// 征服城市返回
    /// </summary>
    public const string ConquerRet = "BigSailEvent_ConquerRet";
    /// <summary>
    /// 扫荡结果返回
    /// </summary>
    public const string SweepResult = "BigSailEvent_SweepResult";
    /// <summary>
    /// 战斗结果返回
    /// </summary>
    public const string NewSweepResult = "BigSailEvent_NewSweepResult";
    /// <summary>
    /// 更新次数 
    /// </summary>
    public const string UpdateCount = "BigSailEvent_UpdateCount";
    /// <summary>
    /// 关闭弹出效果
    /// </summary>
    public const string HideResultPanel = "BigSailEvent_HideResultPanel";
    /// <summary>
    /// 进入副本
    /// </summary>
    public const string CreateEnter = "BigSailEvent_CreateEnter";
    /// <summary>
    /// 战斗结果返回
    /// </summary>
    public const string FightResult = "BigSailEvent_FightResult"; 

}

/// <summary>
/// Grow missions (their reward lists read the output table, so they join with it).
/// </summary>
public partial class GlobalData
{
	public static Civil.Data.Mission.GrowMissionManager GrowMissionMng = Initialized(new Civil.Data.Mission.GrowMissionManager());
}

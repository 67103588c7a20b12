/// <summary>
/// Missions (main, daily, grow) and the noob week event.
/// </summary>
public partial class GlobalData
{
	public static MissionDataManager MissionDataMng = new MissionDataManager();
	public static DailyMissionManager DailyMissionMng = new DailyMissionManager();
	public static Civil.Data.Mission.GrowMissionManager GrowMissionMng = Initialized(new Civil.Data.Mission.GrowMissionManager());
	public static NoobWeekManager NoobWeekManager = Initialized(new NoobWeekManager());
}

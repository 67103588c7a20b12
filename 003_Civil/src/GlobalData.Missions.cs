/// <summary>
/// Missions (main, daily, grow) and the noob week event.
/// </summary>
public partial class GlobalData
{
	public static MissionDataManager MissionDataMng = new MissionDataManager();
	public static DailyMissionManager DailyMissionMng = new DailyMissionManager();
	public static NoobWeekManager NoobWeekManager = Initialized(new NoobWeekManager());
}

/// <summary>
/// The city system's data: the cities, their dungeons and sweeps, and their exploration (discovery).
/// </summary>
public partial class GlobalData
{
	public static GameData.CityDiscoveryDataManager CityDiscoveryDataMng = Initialized(new GameData.CityDiscoveryDataManager());
}

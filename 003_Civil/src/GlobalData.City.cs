/// <summary>
/// The city system's data: the exploration (discovery) of the cities.
/// </summary>
public partial class GlobalData
{
	public static GameData.CityDiscoveryDataManager CityDiscoveryDataMng = Initialized(new GameData.CityDiscoveryDataManager());
}

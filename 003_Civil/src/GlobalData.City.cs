/// <summary>
/// The city system's data: the cities, their dungeons and sweeps, and their exploration (discovery).
/// </summary>
public partial class GlobalData
{
	public static CitySystemVo CitySystemVo = new CitySystemVo();
	public static GameData.CityDiscoveryDataManager CityDiscoveryDataMng = new GameData.CityDiscoveryDataManager();
}

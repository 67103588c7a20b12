/// <summary>
/// The big map's cities: their groups, dungeons, chests, sweeps and the road map.
/// </summary>
public partial class GlobalData
{
	public static CitySystemVo CitySystemVo = Initialized(new CitySystemVo());
}

/// <summary>
/// The guild bosses' data.
/// </summary>
public partial class GlobalData
{
	public static GangBossDataManager GangBossDataMng = Initialized(new GangBossDataManager());
}

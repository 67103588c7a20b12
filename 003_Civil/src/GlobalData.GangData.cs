/// <summary>
/// The guild's data: the player's guild, its members and war state.
/// </summary>
public partial class GlobalData
{
	public static GangDataManager GangDataMng = Initialized(new GangDataManager());
}

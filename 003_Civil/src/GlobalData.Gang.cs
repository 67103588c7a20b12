/// <summary>
/// The guild's data: the player's guild, its members and war state, and the guild bosses.
/// </summary>
public partial class GlobalData
{
	public static GangDataManager GangDataMng = new GangDataManager();
	public static GangBossDataManager GangBossDataMng = new GangBossDataManager();
}

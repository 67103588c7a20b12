/// <summary>
/// The state byte of a guild boss (listGangBoss.state): closed, open (can be fought) or killed; the values of GangBossDataManager's BOSS_*_STATE.
/// </summary>
public partial class Gang_bossData
{
	public enum BossState
	{
		Close = 0,
		Normal = 1,
		Die = 2,
	}
}

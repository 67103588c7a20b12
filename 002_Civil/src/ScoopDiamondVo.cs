/// <summary>
/// The diamond-mining state (GlobalData.ScoopDiamondVo) from C2058_GC_BATTLE_DIGDIAMOND_SYSTEM: tries
/// used today, free tries a day, cooldown left in milliseconds.
/// </summary>
public class ScoopDiamondVo
{
	public int Times;
	public int FreeTimes;
	public long CDTimes;

	public void SetData(C2058_GC_BATTLE_DIGDIAMOND_SYSTEM data)
	{
		Times = data.times;
		FreeTimes = data.freeTimes;
		CDTimes = data.cdTime;
	}
}

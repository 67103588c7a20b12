/// <summary>
/// The player's generals (strategos).
/// </summary>
public partial class GlobalData
{
	public static Civil.Data.Strategos.StrategosVo Strategosvo = new Civil.Data.Strategos.StrategosVo();
}

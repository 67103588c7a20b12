/// <summary>
/// The tower's data and the fight that the lineup screen starts.
/// </summary>
public partial class GlobalData
{
	public static TowerDataManager TowerDataMng = new TowerDataManager();
	/// <summary>Set by a screen before it opens the lineup screen; the lineup screen runs it to start the fight.</summary>
	public static System.Action StartFightFun;
}

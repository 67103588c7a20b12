/// <summary>
/// The player's ranked (qualifying) state and the qualifying chest table.
/// </summary>
public partial class GlobalData
{
	public static Civil.Data.Conq.QualifyingData QualifyingMng = new Civil.Data.Conq.QualifyingData();
	public static QualifyingManager QualifyingManager = new QualifyingManager();
}

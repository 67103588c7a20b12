/// <summary>
/// The player's ranked (qualifying) state.
/// </summary>
public partial class GlobalData
{
	public static Civil.Data.Conq.QualifyingData QualifyingMng = new Civil.Data.Conq.QualifyingData();
}

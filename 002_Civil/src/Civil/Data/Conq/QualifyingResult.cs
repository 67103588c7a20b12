namespace Civil.Data.Conq
{
	/// <summary>
	/// The latest ranked-battle result (OutPutDataManager.ConquestTotal); its fields come with the battle system.
	/// </summary>
	public class QualifyingResult
	{
	}
}

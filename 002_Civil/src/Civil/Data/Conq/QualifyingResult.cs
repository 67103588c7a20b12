namespace Civil.Data.Conq
{
	/// <summary>
	/// The latest ranked-battle result (OutPutDataManager.ConquestTotal), as C2006_GC_PVP_FINISH gave it;
	/// null until one came or after Clear.
	/// </summary>
	public class QualifyingResult
	{
		public C2006_GC_PVP_FINISH Data;

		public void SetData(C2006_GC_PVP_FINISH data)
		{
			Data = data;
		}

		public void Clear()
		{
			Data = null;
		}
	}
}

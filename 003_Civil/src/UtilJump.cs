namespace Util
{
	/// <summary>
	/// Jumps from a guide entry to the module of a function id, through the item sources' id-to-screen switch
	/// (OutputGoToPlace.JumptoOther).
	/// </summary>
	public static class Util
	{
		public static class Instance
		{
			public static void JumpToModule(int functionId, object param)
			{
				OutputGoToPlace.JumptoOther(functionId);
			}
		}
	}
}

namespace Util
{
	/// <summary>
	/// Jumps from a guide entry to the module of a function id. No table of the first commit maps an id to
	/// a screen, so the jump is announced ("jump_to_module", id, parameter) for the screen that owns the module.
	/// </summary>
	public static class Util
	{
		public static class Instance
		{
			public static void JumpToModule(int functionId, object param)
			{
				Messenger.Broadcast<int, object>("jump_to_module", functionId, param);
			}
		}
	}
}

namespace Civil.Data.Scene
{
	public partial class PlayerVO : ScenePlayerVO
	{
		/// <summary>An experience gain; the reply's upgrade flag (1) says the player went up a level.</summary>
		public void UpdateExp(C2021_GC_LEVEL_GET_EXP msg)
		{
			if (msg.upgrade == 1)
				Level++;
		}

		/// <summary>The level-info reply carries no fields, so nothing is stored.</summary>
		public void InitExp(C2021_GC_LEVEL_INFO msg)
		{
		}
	}
}

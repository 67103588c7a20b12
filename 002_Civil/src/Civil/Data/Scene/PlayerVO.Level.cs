namespace Civil.Data.Scene
{
	public partial class PlayerVO : ScenePlayerVO
	{
		/// <summary>The player's experience within the level, as the server last sent it.</summary>
		public int Exp;

		/// <summary>An experience gain carries the player's level and experience after it.</summary>
		public void UpdateExp(C2021_GC_LEVEL_GET_EXP msg)
		{
			Level = msg.level;
			Exp = msg.exp;
		}

		public void InitExp(C2021_GC_LEVEL_INFO msg)
		{
			Level = msg.level;
			Exp = msg.exp;
		}
	}
}

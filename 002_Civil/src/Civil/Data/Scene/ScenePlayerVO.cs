namespace Civil.Data.Scene
{
	/// <summary>
	/// A player as the scenes show one (id, camp, head icon); the signed-in PlayerVO is one.
	/// </summary>
	public class ScenePlayerVO
	{
		public long playerId;
		public int camp;
		public int playerIconId;
	}
}

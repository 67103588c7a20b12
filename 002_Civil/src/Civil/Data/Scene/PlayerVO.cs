namespace Civil.Data.Scene
{
	/// <summary>
	/// The signed-in player (GlobalData.PlayerVo). Partial: each system adds the members it reads in its own file.
	/// </summary>
	public partial class PlayerVO
	{
		public string playerName;
		public int Level;

		public bool IsMyPlayer(long id)
		{
			return id == playerId;
		}
	}
}

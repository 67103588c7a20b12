namespace Civil.Data.Scene
{
	public partial class PlayerVO
	{
		public int gold;
		/// <summary>The player's guild name, and 1 while the player may still rename the guild.</summary>
		public string gangName;
		public int hasRenameGangName;
	}
}

namespace Util
{
	public static partial class Instance
	{
		/// <summary>The sprite of a head icon (a player_icon row id); an id without a row is its own sprite name.</summary>
		public static string GetPlayerIcon(int iconId)
		{
			Player_iconData row = DATA.GetItemInFileById("player_icon", iconId) as Player_iconData;
			return (row != null ? row.icon_id : iconId).ToString();
		}
	}
}

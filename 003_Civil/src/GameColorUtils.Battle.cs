namespace Assets.Scripts.utils
{
	public static partial class GameColorUtils
	{
		/// <summary>The quality frame of an icon in the battle HUD's enemy strip.</summary>
		public static string GetV5FightIconSpriteNameByQuality(byte quality)
		{
			return "Fight-quality-" + quality;
		}
	}
}

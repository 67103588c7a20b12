namespace Assets.Scripts.utils
{
	public static partial class GameColorUtils
	{
		/// <summary>The lineup tiles pass a card's quality as it is kept (int).</summary>
		public static string GetV5FightIconSpriteNameByQuality(int quality)
		{
			return GetV5FightIconSpriteNameByQuality((byte)quality);
		}
	}
}

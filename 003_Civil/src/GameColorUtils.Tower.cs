namespace Assets.Scripts.utils
{
	public static partial class GameColorUtils
	{
		/// <summary>The frame sprite of a troop or reward icon of that quality.</summary>
		public static string GetIconSpriteNameByQuality(byte quality)
		{
			return "Frame-quality-" + quality;
		}
	}
}

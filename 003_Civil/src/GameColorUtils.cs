using UnityEngine;

namespace Assets.Scripts.utils
{
	/// <summary>
	/// Colours of the screens' texts: tab title colours and the NGUI colour code of an item or card quality.
	/// Partial: systems add the members they read in their own file.
	/// </summary>
	public static partial class GameColorUtils
	{
		public static readonly Color WhiteColor = Color.white;
		public static readonly Color TitleChooseColor = new Color(1f, 0.93f, 0.62f);
		public static readonly Color TitleGrayColor = new Color(0.6f, 0.6f, 0.6f);
		public const string BrownStr = "a0522d";

		// Quality 1 white, 2 green, 3 blue, 4 purple, 5 orange, 6 red; others white.
		private static readonly string[] qualityColors = { "ffffff", "ffffff", "00ff00", "00b4ff", "c800ff", "ff8c00", "ff0000" };

		public static string GetColorByQuality(byte quality)
		{
			return quality < qualityColors.Length ? qualityColors[quality] : qualityColors[0];
		}
	}
}

using Assets.Scripts.utils;
using UnityEngine;

namespace Util
{
	public static partial class Instance
	{
		/// <summary>The big card view (with its CardPrefabInfoManager) that card previews show.</summary>
		public static string cardPrefabPath = "Prefabs/Card/CardPrefab";

		/// <summary>Screen pixels per UI unit on each axis.</summary>
		public static Vector2 ScreenScale()
		{
			return new Vector2(UITool.ScreenScaleX, UITool.ScreenScaleY);
		}

		/// <summary>For callers that hold the quality as an int (ItemVo.quality).</summary>
		public static string GetArmFrameSpriteNameByQualityType(int quality, int type)
		{
			return GetArmFrameSpriteNameByQualityType((byte)quality, type);
		}
	}
}

namespace Assets.Scripts.utils
{
	public static partial class GameColorUtils
	{
		public static string GetIconSpriteNameByQuality(int quality)
		{
			return GetIconSpriteNameByQuality((byte)quality);
		}
	}
}

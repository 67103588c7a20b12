using UnityEngine;

public enum ColorType
{
	White,
	Red,
	Green,
	Blue,
	Gray,
	Brown,
	ThinYellow
}

// Util is a namespace, so that both "using Util;" and "Util.Instance.X(...)" (a static call on the class
// Util.Instance) read as the callers write them.
namespace Util
{
	/// <summary>
	/// Helpers for the screens' texts and objects.
	/// </summary>
	public static partial class Instance
	{
		private static readonly string[] colors = { "ffffff", "ff0000", "00ff00", "00b4ff", "a0a0a0", "a0522d", "fffd98" };

		/// <summary>
		/// The text in the colour's NGUI colour code.
		/// </summary>
		public static string GetStringColor(string text, ColorType color)
		{
			return "[" + colors[(int)color] + "]" + text + "[-]";
		}

		public static string GetStringColor(int value, ColorType color)
		{
			return GetStringColor(value.ToString(), color);
		}

		/// <summary>
		/// The length of a name as shown: a character beyond ASCII counts 2.
		/// </summary>
		public static int GetStringLength(string text)
		{
			int length = 0;
			foreach (char c in text)
			{
				length += c < 128 ? 1 : 2;
			}
			return length;
		}

		/// <summary>
		/// Milliseconds as "hh:mm:ss".
		/// </summary>
		public static string GetTime(int millis)
		{
			return TimeUtility.FormatSecTime(millis, 3);
		}

		public static void DeleteAllChildren(GameObject parent)
		{
			foreach (Transform child in parent.transform)
			{
				Object.Destroy(child.gameObject);
			}
		}
	}
}

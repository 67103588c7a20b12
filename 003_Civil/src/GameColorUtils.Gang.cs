using UnityEngine;

namespace Assets.Scripts.utils
{
	/// <summary>
	/// The guild screens' colours: the search box's typed text.
	/// </summary>
	public static partial class GameColorUtils
	{
		public static readonly Color YellowColor = new Color(1f, 0.85f, 0.2f);
	}
}

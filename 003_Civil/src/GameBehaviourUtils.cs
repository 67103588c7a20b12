using UnityEngine;

/// <summary>
/// Shared behaviour helpers: CheckBtnIsClick lets a button act at most once within the given seconds.
/// </summary>
public partial class GameBehaviourUtils : SingletonMono<GameBehaviourUtils>
{
	private float lastClick = float.MinValue;

	public bool CheckBtnIsClick(float interval)
	{
		if (Time.realtimeSinceStartup - lastClick < interval)
		{
			return false;
		}
		lastClick = Time.realtimeSinceStartup;
		return true;
	}
}

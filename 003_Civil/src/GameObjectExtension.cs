using UnityEngine;

/// <summary>
/// GameObjectUtility.GetIfNotAdd as an extension, as the chat screens call it.
/// </summary>
public static class GameObjectExtension
{
	public static T GetIfNotAdd<T>(this GameObject go) where T : Component
	{
		return GameObjectUtility.GetIfNotAdd<T>(go);
	}
}

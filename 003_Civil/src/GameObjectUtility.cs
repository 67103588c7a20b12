using UnityEngine;

public class GameObjectUtility
{
	/// <summary>
	/// Puts the child under the parent, keeping its local position, rotation and scale, on the parent's layer.
	/// </summary>
	public static void AddGameObject(GameObject parent, GameObject child)
	{
		child.transform.SetParent(parent.transform, false);
		child.layer = parent.layer;
	}

	public static void DestoryGameObject(GameObject go, bool immediate = false)
	{
		if (immediate)
		{
			Object.DestroyImmediate(go);
		}
		else
		{
			Object.Destroy(go);
		}
	}

	/// <summary>
	/// The child at a path ("a/b") under the parent, or null.
	/// </summary>
	public static Transform Find(string path, GameObject parent, bool includeInactive)
	{
		return parent.transform.Find(path);
	}

	public static T FindAndGet<T>(string path, GameObject parent) where T : Component
	{
		Transform found = parent.transform.Find(path);
		return found == null ? null : found.GetComponent<T>();
	}

	public static T GetIfNotAdd<T>(GameObject go) where T : Component
	{
		T component = go.GetComponent<T>();
		return component != null ? component : go.AddComponent<T>();
	}
}

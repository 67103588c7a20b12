using UnityEngine;

/// <summary>The layers of "UI Root", bottom to top; each is a child of "UI Root" named after its member.</summary>
public enum WindowLayerDefinition
{
	wldSceneWindowLayer,
	City,
	WINDOW,
	WINDOW_4,
	TOP_MOST
}

public static class LayerHolder
{
	/// <summary>The layer's object under "UI Root", made on first use when the boot did not build it.</summary>
	public static GameObject GetLayerRootObject(WindowLayerDefinition layer)
	{
		GameObject root = GameObject.Find("UI Root");
		if (root == null)
		{
			root = new GameObject("UI Root");
			Object.DontDestroyOnLoad(root);
		}
		Transform found = root.transform.Find(layer.ToString());
		if (found != null) return found.gameObject;
		GameObject go = NGUITools.AddChild(root);
		go.name = layer.ToString();
		return go;
	}
}

public static class WindowLayer
{
	public static void Apply(GameObject go, WindowLayerDefinition layer)
	{
		go.transform.SetParent(LayerHolder.GetLayerRootObject(layer).transform, false);
	}

	/// <summary>Instantiates the prefab on the layer and returns its T, added when the prefab has none.</summary>
	public static T Builder<T>(string path, WindowLayerDefinition layer) where T : Component
	{
		GameObject go = ResourceLoader.Instantiate(path, LayerHolder.GetLayerRootObject(layer));
		T found = go.GetComponent<T>();
		return found != null ? found : go.AddComponent<T>();
	}
}

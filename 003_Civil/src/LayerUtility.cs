using UnityEngine;

/// <summary>
/// Puts an object and all its children on one layer.
/// </summary>
public static class LayerUtility
{
	public static void SetLayer(GameObject go, int layer)
	{
		go.layer = layer;
		foreach (Transform child in go.transform) SetLayer(child.gameObject, layer);
	}
}

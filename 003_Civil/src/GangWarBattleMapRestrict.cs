using UnityEngine;

/// <summary>
/// Keeps the zoomed-in war map inside its panel: while enabled, each frame clamps the map's position so
/// that its box collider still covers the panel's clip region. The map turns it off when zoomed out.
/// </summary>
public class GangWarBattleMapRestrict : MonoBehaviour
{
	void LateUpdate()
	{
		BoxCollider box = GetComponent<BoxCollider>();
		UIPanel panel = NGUITools.FindInParents<UIPanel>(transform.parent != null ? transform.parent.gameObject : gameObject);
		if (box == null || panel == null)
		{
			return;
		}
		Vector4 clip = panel.baseClipRegion;
		float scale = transform.localScale.x;
		float maxX = Mathf.Max(0f, (box.size.x * scale - clip.z) / 2f);
		float maxY = Mathf.Max(0f, (box.size.y * scale - clip.w) / 2f);
		Vector3 pos = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Clamp(pos.x, -maxX, maxX), Mathf.Clamp(pos.y, -maxY, maxY), pos.z);
	}
}

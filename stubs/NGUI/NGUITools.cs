// Small replacement of the NGUI toolkit, written from the game's callers: NGUITools helpers and BetterList.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		Attach(parent, go);
		return go;
	}

	// Clones the prefab under parent at the parent's origin, unrotated, at scale one, on the parent's layer.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = parent != null ? Object.Instantiate(prefab, parent.transform) : Object.Instantiate(prefab);
		Attach(parent, go);
		return go;
	}

	static void Attach(GameObject parent, GameObject go)
	{
		if (parent == null) return;
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	public static T AddMissingComponent<T>(this GameObject go) where T : Component
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		return comp;
	}

	// Takes a GameObject out of its parent at once (so grids no longer count it), then destroys it.
	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		return go == null ? null : FindInParents<T>(go.transform);
	}

	public static T FindInParents<T>(Transform trans) where T : Component
	{
		for (Transform t = trans; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	// Nothing is drawn, so there is nothing to refresh.
	public static void MarkParentAsChanged(GameObject go) { }

	public static void AddWidgetCollider(GameObject go) { go.AddMissingComponent<BoxCollider>(); }

	// Bounds of the widgets under content, in relativeTo's space (scale and rotation left out).
	internal static Bounds CalculateBounds(Transform relativeTo, Transform content)
	{
		bool any = false;
		Bounds b = new Bounds(Vector3.zero, Vector3.zero);
		foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>())
		{
			Vector2 f = UIWidget.PivotFraction(w.pivot);
			Vector3 p = relativeTo.InverseTransformPoint(w.transform.position);
			Vector3 min = new Vector3(p.x - f.x * w.width, p.y + f.y * w.height - w.height, p.z);
			Vector3 max = new Vector3(min.x + w.width, min.y + w.height, p.z);
			if (!any) b = new Bounds(min, Vector3.zero);
			any = true;
			b.Encapsulate(min);
			b.Encapsulate(max);
		}
		return b;
	}
}

public class BetterList<T> : IEnumerable<T>
{
	readonly List<T> items = new List<T>();

	public int size { get { return items.Count; } }
	public T this[int i] { get { return items[i]; } set { items[i] = value; } }

	public void Add(T item) { items.Add(item); }
	public bool Contains(T item) { return items.Contains(item); }
	public void Clear() { items.Clear(); }

	public T Pop()
	{
		if (items.Count == 0) return default(T);
		T last = items[items.Count - 1];
		items.RemoveAt(items.Count - 1);
		return last;
	}

	public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
	IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
}

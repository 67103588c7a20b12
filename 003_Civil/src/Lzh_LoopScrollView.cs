using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A row of a Lzh_LoopScrollView: its widget and the index of the entry it shows.
/// </summary>
public class Lzh_LoopItemObject
{
	public UIWidget widget;
	public int dataIndex = -1;
}

/// <summary>
/// A vertical list on a scroll view: one row a data entry, made from the inactive template "parent/item",
/// stacked downward under "parent". The init callback fills each row. distance is the height of the whole
/// list, which MoveToBottom scrolls to.
/// </summary>
public class Lzh_LoopScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
	public int distance;
	public List<Lzh_LoopItemObject> items = new List<Lzh_LoopItemObject>();
	Transform parent;
	GameObject template;

	void Awake()
	{
		scrollView = GetComponent<UIScrollView>();
		parent = transform.Find("parent");
		template = parent.Find("item").gameObject;
	}

	public void Init(List<object> list, Action<Lzh_LoopItemObject, object> onInit)
	{
		foreach (Lzh_LoopItemObject item in items) Destroy(item.widget.gameObject);
		items.Clear();
		float y = 0;
		for (int i = 0; i < list.Count; i++)
		{
			GameObject go = NGUITools.AddChild(parent.gameObject, template);
			go.SetActive(true);
			Lzh_LoopItemObject item = new Lzh_LoopItemObject { widget = go.GetComponent<UIWidget>(), dataIndex = i };
			items.Add(item);
			onInit(item, list[i]);
			go.transform.localPosition = new Vector3(0, y, 0);
			y -= item.widget.height;
		}
	}

	public void MoveToTop()
	{
		scrollView.ResetPosition();
	}

	public void MoveToBottom()
	{
		scrollView.ResetPosition();
		UIPanel panel = GetComponent<UIPanel>();
		scrollView.MoveRelative(new Vector3(0, Mathf.Max(0, distance - panel.height), 0));
	}
}

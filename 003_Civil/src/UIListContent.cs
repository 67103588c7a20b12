using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The rows given to a list (UIListContent.DataProvider).
/// </summary>
public class ListCollection : List<object>
{
}

/// <summary>
/// A list of rows: setting DataProvider makes one copy of ItemRenderer a row under this object, with a
/// ComType item on it that gets the row's data and the list's eventHandler.
/// </summary>
public class UIListContent : MonoBehaviour
{
	public Type ComType;
	public GameObject ItemRenderer;
	public Action<string, object> eventHandler;
	private readonly List<GameObject> rows = new List<GameObject>();
	private ListCollection dataProvider;

	public ListCollection DataProvider
	{
		get { return dataProvider; }
		set
		{
			dataProvider = value;
			foreach (GameObject row in rows) UnityEngine.Object.Destroy(row);
			rows.Clear();
			if (value == null || ItemRenderer == null || ComType == null) return;
			foreach (object item in value)
			{
				GameObject row = NGUITools.AddChild(gameObject, ItemRenderer);
				row.SetActive(true);
				UIItemRenderer renderer = (UIItemRenderer)(row.GetComponent(ComType) ?? row.AddComponent(ComType));
				renderer.eventHandler = eventHandler;
				renderer.data = item;
				rows.Add(row);
			}
			UIGrid grid = GetComponent<UIGrid>();
			if (grid != null) grid.Reposition();
		}
	}
}

/// <summary>
/// A scroll view whose bounds a screen may set (CustomBounds) in place of its content's.
/// </summary>
public class UIListScrollView : UIScrollView
{
	public Bounds CustomBounds;
}

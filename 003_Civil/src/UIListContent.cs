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
/// A list of rows: setting DataProvider makes one copy of ItemRenderer a row under this object with a
/// ComType item on it; on the next frame (after the items' Start) each gets its data and eventHandler.
/// </summary>
public class UIListContent : MonoBehaviour
{
	public Type ComType;
	public GameObject ItemRenderer;
	public Action<string, object> eventHandler;
	private readonly List<UIItemRenderer> rows = new List<UIItemRenderer>();
	private ListCollection dataProvider;
	private bool pending;
	private int setFrame;

	public ListCollection DataProvider
	{
		get { return dataProvider; }
		set
		{
			dataProvider = value;
			foreach (UIItemRenderer row in rows) if (row != null) UnityEngine.Object.Destroy(row.gameObject);
			rows.Clear();
			if (value == null || ItemRenderer == null || ComType == null) return;
			foreach (object item in value)
			{
				GameObject row = NGUITools.AddChild(gameObject, ItemRenderer);
				row.SetActive(true);
				rows.Add((UIItemRenderer)(row.GetComponent(ComType) ?? row.AddComponent(ComType)));
			}
			pending = true;
			setFrame = UnityEngine.Time.frameCount;
			UIGrid grid = GetComponent<UIGrid>();
			if (grid != null) grid.Reposition();
		}
	}

	private void Update()
	{
		if (!pending || setFrame == UnityEngine.Time.frameCount) return;
		pending = false;
		for (int i = 0; i < rows.Count; i++)
		{
			rows[i].eventHandler = eventHandler;
			rows[i].data = dataProvider[i];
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

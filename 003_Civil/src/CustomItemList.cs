using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scrolling list: one copy of the item prefab for each data entry, stacked downwards under this object,
/// each filled by the caller's init. Rows beyond the data are hidden and reused on the next call.
/// </summary>
public class CustomItemList : MonoBehaviour
{
	public float itemHeight = 100f;
	private List<GameObject> items = new List<GameObject>();

	public void SetItemData(List<object> dataList, GameObject prefab, Action<GameObject, object> init)
	{
		int count = dataList == null ? 0 : dataList.Count;
		for (int i = 0; i < count; i++)
		{
			if (i == items.Count)
			{
				items.Add(NGUITools.AddChild(gameObject, prefab));
			}
			GameObject item = items[i];
			item.SetActive(true);
			item.transform.localPosition = new Vector3(0f, -itemHeight * i, 0f);
			init(item, dataList[i]);
		}
		for (int i = count; i < items.Count; i++)
		{
			items[i].SetActive(false);
		}
	}
}

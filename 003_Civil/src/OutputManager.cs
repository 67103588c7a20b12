/*
 * A singleton that passes the output network messages to the output data manager and builds
 * containers of output item icons. Init registers two handlers that store the server's output
 * totals and reward data. The Creat methods read an output entry by id, optionally cap how many of
 * its items to show, and place one item per entry along a row or a column. SortOutputData reorders
 * an entry's item list in place.
 */
using Civil.CommonItem;
using System;
using UnityEngine;

[CustomLuaClass]
public class OutputManager
{
	/// <summary>
	/// Reads GlobalData.OutputDataMng when Instance is first created, so that manager must exist
	/// before anything touches Instance.
	/// </summary>
	private OutputManager()
	{
		this.datamanager = GlobalData.OutputDataMng;
	}

	private OutPutDataManager datamanager;

	public static readonly OutputManager Instance = new OutputManager();

	public void Init()
	{
		// Each handler casts the incoming message to its own type and passes it to the data
		// manager.
		NetService.Add(C2001_GC_OUTPUT.CmdKey, msg => this.datamanager.OutputTotal.SetData((C2001_GC_OUTPUT)msg));
		NetService.Add(C2001_GC_OUTPUT_REWARD.CmdKey, msg => this.datamanager.SetOutPutRewardData((C2001_GC_OUTPUT_REWARD)msg));
	}

	/// <summary>
	/// A maxCount of zero or less means no cap; items are spaced spacex apart on x or spacey apart
	/// on y, for example i = 2 with the default 120 gives 240.
	/// </summary>
	public GameObject CreatInstancesByOutputId(string id, bool isHorizotal = true, int spacex = 120, int spacey = 120, int maxCount = 0)
	{
		GameObject gameObject = new GameObject();
		gameObject.layer = 8;
		gameObject.name = "OutputContainer";
		gameObject.transform.localScale = Vector3.one;
		OutputDataVO newOutPut = this.datamanager.GetNewOutPut(id);
		int count = newOutPut.NewOwnLists.Count;
		if (count > maxCount && maxCount > 0)
		{
			count = maxCount;
		}
		for (int i = 0; i < count; i++)
		{
			GameObject itemObject = CivilCommonItem.AddCommonItem(gameObject, new Vector2(0f, 0f));
			itemObject.name = i.ToString();
			itemObject.AddComponent<OutputItemControl>();
			OutputItemControl component = itemObject.GetComponent<OutputItemControl>();
			if (isHorizotal)
			{
				itemObject.transform.localPosition = new Vector3((float)(spacex * i), 0f);
			}
			else
			{
				itemObject.transform.localPosition = new Vector3(0f, (float)(spacey * i));
			}
			itemObject.transform.parent = gameObject.transform;
			component.SetData(newOutPut.NewOwnLists[i]);
		}
		return gameObject;
	}

	public GameObject CreatInstancesByOutputId(string id, Vector3 v, bool isHorizotal = true, int spacex = 120, int spacey = 120, int maxCount = 0)
	{
		GameObject gameObject = new GameObject();
		gameObject.layer = 8;
		gameObject.name = "OutputContainer";
		gameObject.transform.localScale = Vector3.one;
		OutputDataVO newOutPut = this.datamanager.GetNewOutPut(id);
		int count = newOutPut.NewOwnLists.Count;
		if (count > maxCount && maxCount > 0)
		{
			count = maxCount;
		}
		for (int i = 0; i < count; i++)
		{
			GameObject itemObject = CivilCommonItem.AddCommonItem(gameObject, new Vector2(0f, 0f));
			itemObject.name = i.ToString();
			itemObject.AddComponent<OutputItemControl>();
			// Moves each item's number label to v, pivots it to the left and scales it by 2.5.
			UILabel component = itemObject.transform.Find("CommonItem/Label_Num").GetComponent<UILabel>();
			component.pivot = UIWidget.Pivot.Left;
			component.transform.localPosition = v;
			component.transform.localScale = Vector3.one * 2.5f;
			OutputItemControl component2 = itemObject.GetComponent<OutputItemControl>();
			if (isHorizotal)
			{
				itemObject.transform.localPosition = new Vector3((float)(spacex * i), 0f);
			}
			else
			{
				itemObject.transform.localPosition = new Vector3(0f, (float)(spacey * i));
			}
			// A single item ignores the spacing and is placed at (0, 55, 0).
			if (count == 1)
			{
				itemObject.transform.localPosition = new Vector3(0f, 55f, 0f);
			}
			itemObject.transform.parent = gameObject.transform;
			component2.SetData(newOutPut.NewOwnLists[i]);
		}
		return gameObject;
	}

	/// <summary>
	/// Unlike the first two builders, this one parents the container under parent and loads an item
	/// prefab that must already carry OutputItemControl.
	/// </summary>
	public GameObject CreatCenterInstancesByOutputId(Transform parent, string id, bool isCenter = false, bool isHorizotal = true, int spacex = 120, int spacey = 120, int maxCount = -1)
	{
		GameObject gameObject = new GameObject();
		gameObject.layer = 8;
		gameObject.name = "OutputContainer";
		gameObject.transform.parent = parent;
		gameObject.transform.localScale = Vector3.one;
		gameObject.transform.localPosition = Vector3.zero;
		OutputDataVO newOutPut = this.datamanager.GetNewOutPut(id);
		int count = newOutPut.NewOwnLists.Count;
		if (count > maxCount && maxCount > 0)
		{
			count = maxCount;
		}
		// The centered layout shifts items back by half the span: with 4 items and spacex 120,
		// halfSpan is 1.5 and x is -180, -60, 60 and 180.
		float halfSpan = ((float)count - 1f) / 2f;
		for (int i = 0; i < count; i++)
		{
			GameObject itemObject = ResourceLoader.Instantiate("Prefabs/Common/OutputItemSprite", gameObject);
			OutputItemControl component = itemObject.GetComponent<OutputItemControl>();
			if (isHorizotal)
			{
				itemObject.transform.localPosition = ((!isCenter) ? new Vector3((float)(spacex * i), 0f) : new Vector3((float)spacex * ((float)i - halfSpan), 0f));
			}
			else
			{
				itemObject.transform.localPosition = ((!isCenter) ? new Vector3(0f, (float)(spacey * i)) : new Vector3(0f, (float)spacey * ((float)i - halfSpan)));
			}
			itemObject.transform.parent = gameObject.transform;
			component.SetData(newOutPut.NewOwnLists[i]);
		}
		return gameObject;
	}

	/// <summary>
	/// Lays out every item of the entry in one horizontal row at spacex * i, with no cap on the
	/// count.
	/// </summary>
	public GameObject CreatLeftOrRightInstancesByOutputId(Transform parent, string id, bool isLeft = false, bool isHorizotal = true, int spacex = 120, int spacey = 120, int maxCount = -1)
	{
		GameObject gameObject = new GameObject();
		gameObject.layer = 8;
		gameObject.name = "OutputContainer";
		gameObject.transform.parent = parent;
		gameObject.transform.localScale = Vector3.one;
		gameObject.transform.localPosition = Vector3.zero;
		OutputDataVO newOutPut = this.datamanager.GetNewOutPut(id);
		int count = newOutPut.NewOwnLists.Count;
		for (int i = 0; i < count; i++)
		{
			GameObject itemObject = ResourceLoader.Instantiate("Prefabs/Common/OutputItemSprite", gameObject);
			OutputItemControl component = itemObject.GetComponent<OutputItemControl>();
			itemObject.transform.localPosition = new Vector3((float)(spacex * i), 0f, 0f);
			itemObject.transform.parent = gameObject.transform;
			component.SetData(newOutPut.NewOwnLists[i]);
		}
		return gameObject;
	}

	public OutputDataVO SortOutputData(OutputDataVO outputData)
	{
		// List.Sort is not stable; this pass places non-items before items.
		outputData.NewOwnLists.Sort((OutputDataBaseVO x, OutputDataBaseVO y) => ((x.ItemType != OutputType.ITEM) ? 0 : 1).CompareTo((y.ItemType != OutputType.ITEM) ? 0 : 1));
		// The second pass keeps non-items before items and orders items by ascending quality;
		// other entries compare as equal.
		outputData.NewOwnLists.Sort(delegate(OutputDataBaseVO x, OutputDataBaseVO y)
		{
			int typeOrder = ((x.ItemType != OutputType.ITEM) ? 0 : 1).CompareTo((y.ItemType != OutputType.ITEM) ? 0 : 1);
			if (typeOrder != 0)
			{
				return typeOrder;
			}
			if (x.ItemType == OutputType.ITEM)
			{
				if (x.Quality > y.Quality)
				{
					return 1;
				}
				if (x.Quality < y.Quality)
				{
					return -1;
				}
			}
			return 0;
		});
		// Sorts in place and returns the same object; for example, items of quality 3 and 1 plus
		// one non-item end up as the non-item, quality 1, then quality 3.
		return outputData;
	}
}

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The chest window (its file is not in the first commit): the opened chest's name and one row for each reward
/// (OpenTreasureChestsItem: icon, name, count). The qualifying chests hand it the chest's type and name, how many
/// chests of that type still wait and the rewards; while any wait, its button opens the next through
/// goOnOpenTreasurChest. The tower's floor and star chests hand it the rewards alone.
/// </summary>
public class OpenTreasureChestsPanel : JallavanDialogBase
{
	public Action<int> goOnOpenTreasurChest;
	private UILabel labelTitle;
	private UIGrid grid;
	private GameObject item;
	private GameObject buttonGoOn;
	private int goOnType;
	private List<GameObject> rows = new List<GameObject>();

	protected override void Initialize()
	{
		base.Initialize();
		labelTitle = Find("LabelTitle") as UILabel;
		grid = Find("Grid") as UIGrid;
		item = Find("Item") as GameObject;
		item.SetActive(false);
		buttonGoOn = (Find("ButtonGoOn") as UIButton).gameObject;
		UIEventListener.Get((Find("ButtonClose") as UIButton).gameObject).onClick = Close;
		UIEventListener.Get(buttonGoOn).onClick = go => goOnOpenTreasurChest(goOnType);
	}

	public void SetTreasureChestsData(TreasureChestType chestType, string title, int type, int size, RewardList[] rewards, Dictionary<int, byte> cards)
	{
		labelTitle.text = title;
		goOnType = type;
		buttonGoOn.SetActive(size > 0 && goOnOpenTreasurChest != null);
		ShowRewards(rewards);
	}

	public void SetRewardListData(TreasureChestType chestType, RewardList[] rewards)
	{
		buttonGoOn.SetActive(false);
		ShowRewards(rewards);
	}

	private void ShowRewards(RewardList[] rewards)
	{
		foreach (GameObject old in rows)
			DestroyImmediate(old);
		rows.Clear();
		foreach (RewardList reward in rewards)
		{
			GameObject row = NGUITools.AddChild(grid.gameObject, item);
			rows.Add(row);
			row.SetActive(true);
			OpenTreasureChestsItem rowItem = row.AddComponent<OpenTreasureChestsItem>();
			rowItem.Init(row.transform);
			rowItem.SetData(reward);
		}
		grid.Reposition();
	}
}

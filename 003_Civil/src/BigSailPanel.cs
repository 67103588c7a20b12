using System.Collections.Generic;
using UnityEngine;
using Civil.Data.BigSail;

/// <summary>
/// The big sail (its file is not in the first commit): asks for the channels when shown and lists them
/// (GlobalData.BigSailVO: each channel's id, state and score) under the attempts left; a channel's fight goes
/// through the lineup, whose start sends it, and a captured channel's sweep sends it; either makes it the selected
/// channel that the sweep result's "again" sweeps. The buy button buys attempts. An item source enters a channel as
/// its fight does.
/// </summary>
public class BigSailPanel : JallavanDialogBase
{
	private UILabel labelCount;
	private UIGrid grid;
	private GameObject item;
	private List<GameObject> rows = new List<GameObject>();

	protected override void Initialize()
	{
		base.Initialize();
		labelCount = Find("LabelCount") as UILabel;
		grid = Find("Grid") as UIGrid;
		item = Find("Item") as GameObject;
		item.SetActive(false);
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		UIEventListener.Get((Find("Button_Buy") as UIButton).gameObject).onClick = go => BigSailModel.Instance.CG_CHANNEL_BUY();
		Messenger.AddListener(BigSailEvent.NetCityInfo, ShowChannels);
		Messenger.AddListener(BigSailEvent.UpdateCount, ShowCount);
	}

	protected override void Dispose()
	{
		Messenger.RemoveListener(BigSailEvent.NetCityInfo, ShowChannels);
		Messenger.RemoveListener(BigSailEvent.UpdateCount, ShowCount);
	}

	protected override void Show()
	{
		base.Show();
		BigSailModel.Instance.CG_CHANNEL();
	}

	public void EnterSpecialPoint(int pointId)
	{
		Fight(pointId);
	}

	private void ShowCount()
	{
		labelCount.text = GlobalData.BigSailVO.leftCount + "/" + GlobalData.BigSailVO.maxCount;
	}

	private void ShowChannels()
	{
		List<listChannelDun> channels = new List<listChannelDun>(GlobalData.BigSailVO.cities.Values);
		channels.Sort((a, b) => a.dunModelId.CompareTo(b.dunModelId));
		for (int i = 0; i < channels.Count; i++)
		{
			if (i == rows.Count)
				rows.Add(NGUITools.AddChild(grid.gameObject, item));
			GameObject row = rows[i];
			row.SetActive(true);
			listChannelDun channel = channels[i];
			int id = channel.dunModelId;
			row.transform.Find("LabelName").GetComponent<UILabel>().text = id.ToString();
			row.transform.Find("LabelState").GetComponent<UILabel>().text = ((FortState)channel.dunState).ToString();
			row.transform.Find("LabelScore").GetComponent<UILabel>().text = channel.integral.ToString();
			GameObject fight = row.transform.Find("Button_Fight").gameObject;
			fight.SetActive(channel.dunState != (byte)FortState.closed);
			UIEventListener.Get(fight).onClick = go => Fight(id);
			GameObject sweep = row.transform.Find("Button_Sweep").gameObject;
			sweep.SetActive(GlobalData.BigSailVO.isPass(id));
			UIEventListener.Get(sweep).onClick = go => BigSailModel.Instance.CG_CHANNEL_SWEEP(id, 1);
		}
		for (int i = channels.Count; i < rows.Count; i++)
			rows[i].SetActive(false);
		grid.Reposition();
	}

	private void Fight(int id)
	{
		GlobalData.BigSailVO.selectFortId = id;
		GlobalData.StartFightFun = () => BigSailModel.Instance.CG_CHANNEL_FIGHT(id);
		GameCommonValue.Battle = BattleType.Channel;
		ApplicationGlobal.gameController.LastSceneWindow = WindowResId.BigSailPanel;
		WindowStack.Instance.OpenWindow(WindowResId.BattleLineupPanel, this, false);
	}
}

using System.Collections.Generic;
using Civil.Data.Strategos;
using UnityEngine;

/// <summary>
/// The general picker of the lineup screens: a tile (BattleLineupStrategosItemControl) for each general
/// offered, its name on it. A tap makes that tile the selection, closes the picker and tells the opener:
/// BattleLineupEvent.SELECT_STRATEGOS for the battle lineup (InitStrategosList), ChangeStrategos for the
/// city war's (UpdateStrategos).
/// </summary>
public class StrategosSelectPanel : JallavanDialogBase
{
	private UIGrid grid;
	private GameObject item;
	private BattleLineupEvent selectEvent;

	protected override void Initialize()
	{
		base.Initialize();
		grid = Find("StrategosGrid") as UIGrid;
		item = Find("StrategosItem") as GameObject;
		item.SetActive(false);
	}

	/// <summary>The given generals (a fair-play deck's), or with null the player's own.</summary>
	public void InitStrategosList(object strategos)
	{
		List<StrategosItemVO> list = new List<StrategosItemVO>();
		if (strategos == null)
			list.AddRange(GlobalData.Strategosvo.StrategosDic.Values);
		else
			foreach (object vo in (List<object>)strategos) list.Add((StrategosItemVO)vo);
		ShowList(list, BattleLineupEvent.SELECT_STRATEGOS);
	}

	/// <summary>The generals of those model ids.</summary>
	public void UpdateStrategos(object strategos)
	{
		List<StrategosItemVO> list = new List<StrategosItemVO>();
		foreach (int id in (List<int>)strategos) list.Add(GlobalData.Strategosvo.GetStrategosById(id));
		ShowList(list, BattleLineupEvent.ChangeStrategos);
	}

	private void ShowList(List<StrategosItemVO> list, BattleLineupEvent evt)
	{
		selectEvent = evt;
		foreach (StrategosItemVO vo in list)
		{
			GameObject go = NGUITools.AddChild(grid.gameObject, item);
			go.name = vo.StrategosId.ToString();
			go.SetActive(true);
			go.AddComponent<BattleLineupStrategosItemControl>().Strategosvo = vo;
			go.transform.Find("Label_Name").GetComponent<UILabel>().text = vo.BaseData.Name;
			UIEventListener.Get(go).onClick = OnClickStrategos;
		}
		grid.Reposition();
	}

	private void OnClickStrategos(GameObject go)
	{
		BattleLineupStrategosItemControl.SelectedItem = go.GetComponent<BattleLineupStrategosItemControl>();
		Close();
		Messenger.Broadcast(selectEvent.ToString());
	}
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The rankings (its file is not in the first commit): ShowPage asks for the ranking of that type (101: the generals)
/// and the reply lists its rows: place, name and score.
/// </summary>
public class RankPanel : JallavanDialogBase
{
	private UIGrid grid;
	private GameObject item;
	private List<GameObject> rows = new List<GameObject>();

	protected override void Initialize()
	{
		base.Initialize();
		grid = Find("Grid") as UIGrid;
		item = Find("Item") as GameObject;
		item.SetActive(false);
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		Messenger.AddListenerProtocol(C2017_GC_RANKLIST_LIST.CmdKey.ToString(), OnRanks);
	}

	protected override void Dispose()
	{
		Messenger.RemoveListenerProtocol(C2017_GC_RANKLIST_LIST.CmdKey.ToString(), OnRanks);
	}

	public void ShowPage(int type)
	{
		NetService.Send(new C2017_CG_RANKLIST_LIST_1001 { type = type });
	}

	private void OnRanks(object obj)
	{
		C2017_GC_RANKLIST_LIST data = (C2017_GC_RANKLIST_LIST)obj;
		if (data.status != 0)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(data.status));
			return;
		}
		for (int i = 0; i < data.ranklistList.Length; i++)
		{
			if (i == rows.Count)
				rows.Add(NGUITools.AddChild(grid.gameObject, item));
			GameObject row = rows[i];
			row.SetActive(true);
			listRanklist rank = data.ranklistList[i];
			row.transform.Find("LabelRank").GetComponent<UILabel>().text = rank.ranking.ToString();
			row.transform.Find("LabelName").GetComponent<UILabel>().text = rank.name;
			row.transform.Find("LabelScore").GetComponent<UILabel>().text = rank.score.ToString();
		}
		for (int i = data.ranklistList.Length; i < rows.Count; i++)
			rows[i].SetActive(false);
		grid.Reposition();
	}
}

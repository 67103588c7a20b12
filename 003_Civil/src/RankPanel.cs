using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The rankings (its file is not in the first commit): ShowPage asks for the ranking of that type (101: the generals)
/// and the reply lists its rows: place, name and score.
/// </summary>
public class RankPanel : RankRowsPanel
{
	protected override void Initialize()
	{
		base.Initialize();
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
		if (ErrorInfo.Refused(data.status)) return;
		ShowRows(data.ranklistList.Length, i => (data.ranklistList[i].ranking, data.ranklistList[i].name, data.ranklistList[i].score));
	}
}

/// <summary>A window of ranking rows (copies of its Item in its Grid: place, name, score) with a back button.</summary>
public abstract class RankRowsPanel : JallavanDialogBase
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
	}

	/// <summary>Shows count rows, the i-th from row(i); the rows past them hide.</summary>
	protected void ShowRows(int count, System.Func<int, (int rank, string name, int score)> row)
	{
		for (int i = 0; i < count; i++)
		{
			if (i == rows.Count)
				rows.Add(NGUITools.AddChild(grid.gameObject, item));
			rows[i].SetActive(true);
			var (rank, name, score) = row(i);
			rows[i].transform.Find("LabelRank").GetComponent<UILabel>().text = rank.ToString();
			rows[i].transform.Find("LabelName").GetComponent<UILabel>().text = name;
			rows[i].transform.Find("LabelScore").GetComponent<UILabel>().text = score.ToString();
		}
		for (int i = count; i < rows.Count; i++)
			rows[i].SetActive(false);
		grid.Reposition();
	}
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The season window (its file is not in the first commit): asks the qualifying model for the player's season when
/// shown and shows its matches, wins, place and score, then one row for each place of the season's ranking.
/// </summary>
public class QualifyingSeasonPanel : JallavanDialogBase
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
		Messenger.AddListenerProtocol(C2006_GC_GET_PLAYER_SEASON_INFO.CmdKey.ToString(), OnSeason);
	}

	protected override void Dispose()
	{
		Messenger.RemoveListenerProtocol(C2006_GC_GET_PLAYER_SEASON_INFO.CmdKey.ToString(), OnSeason);
	}

	protected override void Show()
	{
		base.Show();
		QualifyingModel.Instance.CG_GET_PLAYER_SEASON_INFO();
	}

	private void OnSeason(object obj)
	{
		C2006_GC_GET_PLAYER_SEASON_INFO data = (C2006_GC_GET_PLAYER_SEASON_INFO)obj;
		if (data.status != 0)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(data.status));
			return;
		}
		(Find("LabelMatch") as UILabel).text = data.matchCount.ToString();
		(Find("LabelWin") as UILabel).text = data.winCount.ToString();
		(Find("LabelRank") as UILabel).text = data.rank.ToString();
		(Find("LabelScore") as UILabel).text = data.score.ToString();
		for (int i = 0; i < data.seasonRankList.Length; i++)
		{
			if (i == rows.Count)
				rows.Add(NGUITools.AddChild(grid.gameObject, item));
			GameObject row = rows[i];
			row.SetActive(true);
			listSeasonRank rank = data.seasonRankList[i];
			row.transform.Find("LabelRank").GetComponent<UILabel>().text = rank.rank.ToString();
			row.transform.Find("LabelName").GetComponent<UILabel>().text = rank.name;
			row.transform.Find("LabelScore").GetComponent<UILabel>().text = rank.score.ToString();
		}
		for (int i = data.seasonRankList.Length; i < rows.Count; i++)
			rows[i].SetActive(false);
		grid.Reposition();
	}
}

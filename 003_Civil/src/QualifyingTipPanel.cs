using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The qualifying rewards preview (its file is not in the first commit): one row for each row of the qualifying_season
/// table, in id order: the places it covers and its rewards' names.
/// </summary>
public class QualifyingTipPanel : JallavanDialogBase
{
	protected override void Initialize()
	{
		base.Initialize();
		UIGrid grid = Find("Grid") as UIGrid;
		GameObject item = Find("Item") as GameObject;
		item.SetActive(false);
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		foreach (Qualifying_seasonData season in ((Dictionary<int, object>)DATA.GetItemsByFilename("qualifying_season")).Values.Cast<Qualifying_seasonData>().OrderBy(s => s.id))
		{
			GameObject row = NGUITools.AddChild(grid.gameObject, item);
			row.SetActive(true);
			row.transform.Find("LabelRank").GetComponent<UILabel>().text = season.minRank + "-" + season.maxRank;
			List<OutputDataBaseVO> rewards = GlobalData.OutputDataMng.GetNewOutPut(season.outputId.ToString()).NewOwnLists;
			row.transform.Find("LabelReward").GetComponent<UILabel>().text = string.Join(" ", rewards.Select(r => r.Name + " x" + r.Number));
		}
		grid.Reposition();
	}
}

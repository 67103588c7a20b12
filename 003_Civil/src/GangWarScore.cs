/*
 * Shows two ranking tables that are filled by Messenger events, not by direct calls. Show and the
 * history button both call AskRanks, which sends either the running war's or the last war's two
 * requests, depending on GlobalData.GangDataMng.isHisRank. A current reply and its history
 * counterpart draw into the same grid through Fill. Initialize and Dispose add and remove the same
 * four stored listeners.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The guild war's rankings (its file is not in the first commit), opened from the war HUD: asks for the guild
/// and player ranks of the running war, or of the last one (GangDataManager.isHisRank, switched by the history
/// button), and lists each reply's rows (rank, name, score) as the controller broadcasts it.
/// </summary>
public class GangWarScore : JallavanDialogBase
{
	private UIGrid gangGrid;
	private UIGrid playerGrid;
	private GameObject gangItem;
	private GameObject playerItem;
	/// <summary>
	/// Listeners are kept in fields so that Dispose can pass RemoveListener the same delegate
	/// objects that Initialize added.
	/// </summary>
	private Callback<C2062_GC_GANG_WAR_GET_GANG_RANK> gangRanks;
	private Callback<C2062_GC_GANG_WAR_GET_PLAYER_RANK> playerRanks;
	private Callback<C2062_GC_GANG_WAR_GET_HIS_GANG_RANK> hisGangRanks;
	private Callback<C2062_GC_GANG_WAR_GET_HIS_PLAYER_RANK> hisPlayerRanks;

	protected override void Initialize()
	{
		base.Initialize();
		gangGrid = Find("Grid_Gang") as UIGrid;
		playerGrid = Find("Grid_Player") as UIGrid;
		gangItem = Find("GangItem") as GameObject;
		playerItem = Find("PlayerItem") as GameObject;
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		UIEventListener.Get((Find("Button_History") as UIButton).gameObject).onClick = OnHistoryClick;
		// Current and history replies of one kind render the same way, so whichever arrives last
		// fills the grid.
		gangRanks = data => ShowGangs(data.gangRankList);
		playerRanks = data => ShowPlayers(data.playerRankList);
		hisGangRanks = data => ShowGangs(data.gangRankList);
		hisPlayerRanks = data => ShowPlayers(data.playerRankList);
		Messenger.AddListener(GangEvent.GC_GANG_WAR_GET_GANG_RANK.ToString(), gangRanks);
		Messenger.AddListener(GangEvent.GC_GANG_WAR_GET_PLAYER_RANK.ToString(), playerRanks);
		Messenger.AddListener(GangEvent.GC_GANG_WAR_GET_HIS_GANG_RANK.ToString(), hisGangRanks);
		Messenger.AddListener(GangEvent.GC_GANG_WAR_GET_HIS_PLAYER_RANK.ToString(), hisPlayerRanks);
	}

	protected override void Dispose()
	{
		base.Dispose();
		Messenger.RemoveListener(GangEvent.GC_GANG_WAR_GET_GANG_RANK.ToString(), gangRanks);
		Messenger.RemoveListener(GangEvent.GC_GANG_WAR_GET_PLAYER_RANK.ToString(), playerRanks);
		Messenger.RemoveListener(GangEvent.GC_GANG_WAR_GET_HIS_GANG_RANK.ToString(), hisGangRanks);
		Messenger.RemoveListener(GangEvent.GC_GANG_WAR_GET_HIS_PLAYER_RANK.ToString(), hisPlayerRanks);
	}

	protected override void Show()
	{
		base.Show();
		AskRanks();
	}

	private void OnHistoryClick(GameObject go)
	{
		// isHisRank lives in the shared GangDataMng, so the chosen mode outlasts this window and
		// is used again on the next Show.
		GlobalData.GangDataMng.isHisRank = !GlobalData.GangDataMng.isHisRank;
		AskRanks();
	}

	private void AskRanks()
	{
		if (GlobalData.GangDataMng.isHisRank)
		{
			GangController.Instance.CG_GANG_WAR_GET_HIS_GANG_RANK();
			GangController.Instance.CG_GANG_WAR_GET_HIS_PLAYER_RANK();
		}
		else
		{
			GangController.Instance.CG_GANG_WAR_GET_GANG_RANK();
			GangController.Instance.CG_GANG_WAR_GET_PLAYER_RANK();
		}
	}

	private void ShowGangs(listGangWarGangRank[] ranks)
	{
		// Each row is three strings in label order: rank, name, score.
		var rows = new List<string[]>();
		foreach (listGangWarGangRank rank in ranks)
			rows.Add(new[] { rank.rank.ToString(), rank.gangName, rank.score.ToString() });
		Fill(gangGrid, gangItem, rows);
	}

	private void ShowPlayers(listGangWarPlayerRank[] ranks)
	{
		var rows = new List<string[]>();
		foreach (listGangWarPlayerRank rank in ranks)
			rows.Add(new[] { rank.rank.ToString(), rank.playerName, rank.score.ToString() });
		Fill(playerGrid, playerItem, rows);
	}

	private static void Fill(UIGrid grid, GameObject item, List<string[]> rows)
	{
		Transform children = grid.transform;
		for (int i = 0; i < rows.Count; i++)
		{
			// Existing grid children are reused in order, and a row is cloned from item only past
			// their count. For example, 12 ranks in a grid of 10 children reuse 10 and add 2.
			GameObject row = i < children.childCount ? children.GetChild(i).gameObject : NGUITools.AddChild(grid.gameObject, item);
			row.SetActive(true);
			// Each row must have children named Label_Rank, Label_Name and Label_Score. Otherwise
			// Find returns null and the GetComponent call fails.
			row.transform.Find("Label_Rank").GetComponent<UILabel>().text = rows[i][0];
			row.transform.Find("Label_Name").GetComponent<UILabel>().text = rows[i][1];
			row.transform.Find("Label_Score").GetComponent<UILabel>().text = rows[i][2];
		}
		// Extra children are hidden, not destroyed. So 4 ranks after 12 show 4 rows and hide 8.
		for (int i = rows.Count; i < children.childCount; i++)
			children.GetChild(i).gameObject.SetActive(false);
		grid.Reposition();
	}
}

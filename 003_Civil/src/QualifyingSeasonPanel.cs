/// <summary>
/// The season window (its file is not in the first commit): asks the qualifying model for the player's season when
/// shown and shows its matches, wins, place and score, then one row for each place of the season's ranking.
/// </summary>
public class QualifyingSeasonPanel : RankRowsPanel
{
	protected override void Initialize()
	{
		base.Initialize();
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
		if (ErrorInfo.Refused(data.status)) return;
		(Find("LabelMatch") as UILabel).text = data.matchCount.ToString();
		(Find("LabelWin") as UILabel).text = data.winCount.ToString();
		(Find("LabelRank") as UILabel).text = data.rank.ToString();
		(Find("LabelScore") as UILabel).text = data.score.ToString();
		ShowRows(data.seasonRankList.Length, i => (data.seasonRankList[i].rank, data.seasonRankList[i].name, data.seasonRankList[i].score));
	}
}

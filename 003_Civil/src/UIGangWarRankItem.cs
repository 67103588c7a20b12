/// <summary>
/// A row of the war HUD's top-three list (a GangWarRankInfo): rank, guild name and score, player name
/// and score; a half without an entry is hidden.
/// </summary>
public class UIGangWarRankItem : UIItemRenderer
{
	protected override void CommitData()
	{
		GangWarRankInfo info = mData as GangWarRankInfo;
		if (info == null)
		{
			return;
		}
		Set("Label_Rank", info.rankNum.ToString(), true);
		Set("Label_GangName", info.gangName, info.isShowGang);
		Set("Label_GangScore", info.gangScore.ToString(), info.isShowGang);
		Set("Label_PlayerName", info.playerName, info.isShowPlayer);
		Set("Label_PlayerScore", info.playerScore.ToString(), info.isShowPlayer);
	}

	void Set(string child, string text, bool show)
	{
		UILabel label = transform.Find(child).GetComponent<UILabel>();
		label.text = text;
		label.gameObject.SetActive(show);
	}
}

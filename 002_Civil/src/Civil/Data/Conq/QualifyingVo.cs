namespace Civil.Data.Conq
{
	/// <summary>
	/// One grade of the ranked ladder, a row of the rank table: the scores it spans, its tier (Distance),
	/// its stars within the tier, icon and text.
	/// </summary>
	public class QualifyingVo
	{
		public int Id;
		public int Distance;
		public int Star;
		public int Icon;
		public int MinScore;
		public int MaxScore;
		public string Info;

		public QualifyingVo(RankData data)
		{
			Id = data.id;
			Distance = data.distance_id;
			Star = data.star;
			Icon = data.icon_id;
			MinScore = data.min_rank;
			MaxScore = data.max_rank;
			Info = data.info;
		}
	}

	/// <summary>
	/// The opponent that C2006_GC_QUALIFYING_OPPONENT announced.
	/// </summary>
	public class QualifyingEnemyVO
	{
		public string PlayerName = string.Empty;
		public int Icon;
		public int RankModelId;
		public int Fight;
		public int playerLevel;
		public int battleType;
		public string serverName;
	}
}

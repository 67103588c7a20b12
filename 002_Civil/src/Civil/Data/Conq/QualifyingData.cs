using System.Collections.Generic;

namespace Civil.Data.Conq
{
	/// <summary>
	/// The player's ranked state (GlobalData.QualifyingMng) as the qualifying replies give it, and the
	/// grades of the rank table. rankId is the grade shown, updateId the grade the latest score reached.
	/// </summary>
	public class QualifyingData
	{
		public int score;
		public int rank;
		public int wins;
		public int rankId;
		public int updateId;
		public int nextCwNum;
		public int curConWinNum;
		public int goldWinNum;
		public int goldMaxWinNum;
		public int goldGainNum;
		public int goldMaxGainNum;
		public long woodCDTime;
		public long woodResetTime;
		public long cwtbResetTime;
		public long cbResetTime;
		public bool isMusic;
		public bool IsUpdateGrade;
		public int MyMaxGrade;
		public QualifyingEnemyVO EnemyVo = new QualifyingEnemyVO();

		private static IEnumerable<RankData> Grades()
		{
			foreach (object row in ((Dictionary<int, object>)DATA.GetItemsByFilename("rank")).Values)
				yield return (RankData)row;
		}

		public QualifyingVo GetVoById(int id)
		{
			foreach (RankData row in Grades())
				if (row.id == id)
					return new QualifyingVo(row);
			return null;
		}

		/// <summary>The grade whose score span holds the score; null when none does.</summary>
		public QualifyingVo GetQualifyingVoByScore(int value)
		{
			foreach (RankData row in Grades())
				if (value >= row.min_rank && value <= row.max_rank)
					return new QualifyingVo(row);
			return null;
		}

		/// <summary>The highest tier (Distance) of the ladder.</summary>
		public int GetMaxId()
		{
			int max = 0;
			foreach (RankData row in Grades())
				if (row.distance_id > max)
					max = row.distance_id;
			return max;
		}

		public void SetInfo(C2006_GC_QUALIFYING_INFO info)
		{
			score = info.score;
			rank = info.rank;
			wins = info.wins;
			woodCDTime = info.woodCDTime;
			woodResetTime = info.woodResetTime;
			cwtbResetTime = info.cwtbResetTime;
			nextCwNum = info.nextWinNum;
			curConWinNum = info.curWinNum;
			goldWinNum = info.goldWinNum;
			goldMaxWinNum = info.goldMaxWinNum;
			goldGainNum = info.goldGainNum;
			goldMaxGainNum = info.goldMaxGainNum;
			cbResetTime = info.cbResetTime;
			QualifyingVo vo = GetQualifyingVoByScore(score);
			updateId = rankId = vo == null ? 0 : vo.Id;
		}

		public void SetEnemy(C2006_GC_QUALIFYING_OPPONENT enemy)
		{
			EnemyVo = new QualifyingEnemyVO { PlayerName = enemy.playerName, Icon = enemy.icon, RankModelId = enemy.rankId,
				Fight = enemy.sword, playerLevel = enemy.level, battleType = enemy.battleType, serverName = enemy.serverName };
		}
	}
}

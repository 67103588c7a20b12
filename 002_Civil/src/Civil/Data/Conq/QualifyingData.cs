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
		/// <summary>isStart: the season runs (an info reply came); isFrist: the screen awaits its first info.</summary>
		public bool isStart;
		public bool isMatch;
		public bool isFighting;
		public bool isFrist;
		public bool isGoldPeriodTime;
		public QualifyingTreasureList woodTreasureList = new QualifyingTreasureList();
		public QualifyingTreasureList goldTreasureList = new QualifyingTreasureList();
		public QualifyingTreasureList conWinTreasureList = new QualifyingTreasureList();
		public List<int> timerTreasureList = new List<int>();
		/// <summary>The chest types that the last match added, and how many chests each list then held.</summary>
		public List<int> AddTreasureList = new List<int>();
		public int woodListCount;
		public int goldListCount;
		public int conWinListCount;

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
			isGoldPeriodTime = info.isGoldPeriodTime != 0;
			isStart = true;
			woodTreasureList.Set(System.Array.ConvertAll(info.woodList, t => t.id));
			goldTreasureList.Set(System.Array.ConvertAll(info.goldList, t => t.id));
			conWinTreasureList.Set(System.Array.ConvertAll(info.cwtbList, t => t.id));
			timerTreasureList = new List<int>(System.Array.ConvertAll(info.cbResetList, t => t.id));
			QualifyingVo vo = GetQualifyingVoByScore(score);
			updateId = rankId = vo == null ? 0 : vo.Id;
		}

		/// <summary>The state after a match: the new score's grade becomes updateId; rankId stays until the screen shows the change.</summary>
		public void SetData(C2006_GC_QUALIFYING_DATA data)
		{
			score = data.score;
			rank = data.rank;
			wins = data.wins;
			woodCDTime = data.woodCDTime;
			woodResetTime = data.woodResetTime;
			curConWinNum = data.curWinNum;
			nextCwNum = data.nextWinNum;
			cwtbResetTime = data.cwtbResetTime;
			goldWinNum = data.goldWinNum;
			goldMaxWinNum = data.goldMaxWinNum;
			goldGainNum = data.goldGainNum;
			goldMaxGainNum = data.goldMaxGainNum;
			isGoldPeriodTime = data.isGoldPeriodTime != 0;
			cbResetTime = data.cbResetTime;
			QualifyingVo vo = GetQualifyingVoByScore(score);
			updateId = vo == null ? rankId : vo.Id;
			isFighting = true;
		}

		/// <summary>Chests won by a match, by type (TreasureChestType).</summary>
		public void AddTreasures(allTreasuresList[] lists)
		{
			AddTreasureList.Clear();
			foreach (allTreasuresList added in lists)
			{
				if (!AddTreasureList.Contains(added.treasureType))
					AddTreasureList.Add(added.treasureType);
				foreach (treasuresList t in added.listTreasures)
					TreasureIds(added.treasureType).Add(t.id);
			}
			woodListCount = woodTreasureList.curList.Count;
			goldListCount = goldTreasureList.curList.Count;
			conWinListCount = conWinTreasureList.curList.Count;
		}

		/// <summary>The claimed chest, the first of its list (the one the request named), leaves it.</summary>
		public void ReceiveTreasure(C2006_GC_QUALIFYING_RECEIVE_TREASURE recv)
		{
			List<int> ids = TreasureIds(recv.treasureType);
			if (ids.Count > 0)
				ids.RemoveAt(0);
			nextCwNum = recv.nextWinNum;
			cbResetTime = recv.cbResetTime;
		}

		public List<int> TreasureIds(int type)
		{
			switch ((TreasureChestType)type)
			{
			case TreasureChestType.Wood: return woodTreasureList.curList;
			case TreasureChestType.Gold: return goldTreasureList.curList;
			case TreasureChestType.Win: return conWinTreasureList.curList;
			default: return timerTreasureList;
			}
		}

		public void ClearEphemeralData()
		{
			EnemyVo = new QualifyingEnemyVO();
			AddTreasureList.Clear();
			isFighting = false;
		}

		public void SetEnemy(C2006_GC_QUALIFYING_OPPONENT enemy)
		{
			EnemyVo = new QualifyingEnemyVO { PlayerName = enemy.playerName, Icon = enemy.icon, RankModelId = enemy.rankId,
				Fight = enemy.sword, playerLevel = enemy.level, battleType = enemy.battleType, serverName = enemy.serverName };
		}
	}

	/// <summary>The chests of one type waiting to be opened (ids of the qualifying chest table).</summary>
	public class QualifyingTreasureList
	{
		public List<int> curList = new List<int>();

		public void Set(int[] ids)
		{
			curList = new List<int>(ids);
		}

		/// <summary>True while no chest waits: the chest shows shut.</summary>
		public bool isNew()
		{
			return curList.Count == 0;
		}
	}
}

using System.Collections.Generic;

namespace Civil.Data.BigSail
{
	/// <summary>
	/// Big sail (channel challenge) state (GlobalData.BigSailVO), filled by BigSailModel: each channel
	/// city's fort state and score, the attempt counters and the last fight's result.
	/// </summary>
	public class BigSailVO
	{
		public Dictionary<int, listChannelDun> cities = new Dictionary<int, listChannelDun>();
		public BigSailFightResult fightResult = new BigSailFightResult();
		public bool enterFight;
		public bool GotFightResult;
		public bool GotCountInfo;
		public int curBuyCount;
		public int leftCount;
		public int maxCount;
		public int MaxConquer;
		public int lastFightId;
		public int selectFortId;

		public void SetCityInfo(listChannelDun[] list)
		{
			cities.Clear();
			foreach (listChannelDun dun in list)
				cities[dun.dunModelId] = dun;
		}

		/// <summary>A won fight opens the next city; a city already known keeps its state.</summary>
		public void OpenCity(int id)
		{
			if (!cities.ContainsKey(id))
				cities[id] = new listChannelDun { dunModelId = id, dunState = (byte)FortState.opened };
		}

		public void AddScore(int id, int integral)
		{
			listChannelDun dun;
			if (!cities.TryGetValue(id, out dun))
				cities[id] = dun = new listChannelDun { dunModelId = id };
			dun.integral += integral;
			dun.dunState = (byte)FortState.capture;
		}

		public bool isPass(int id)
		{
			listChannelDun dun;
			return cities.TryGetValue(id, out dun) && dun.dunState == (byte)FortState.capture;
		}
	}

	public class BigSailFightResult
	{
		public int state;
		public int score;
		public int cityId;
	}
}

/*
 * Keeps one Ground per plot in a list that only grows: SetLandInfo rebuilds it from a full
 * snapshot, and the other calls patch a single plot. All access goes through Get, which pads the
 * list with closed, empty plots so that any non-negative index works.
 */
using System.Collections.Generic;

/// <summary>
/// The homestead's plots (GlobalData.HouseVO), filled by HouseModel. Replies carry 1-based land indexes:
/// SetLandInfo and SetGroundInfo take them as sent, the other calls take the 0-based index.
/// </summary>
public class HouseVO
{
	public class Ground
	{
		public bool open;
		public int seedId;
		public int receiveCount;
		public int rewardCount;
		public long endTime;
	}

	public List<Ground> grounds = new List<Ground>();

	public void SetLandInfo(int openNum, listPlant[] plantList)
	{
		grounds.Clear();
		for (int i = 0; i < openNum; i++)
			grounds.Add(new Ground { open = true });
		// Plants past openNum still land, on padded closed plots: openNum 2 with landIndex 4 grows
		// the list to 4 and leaves indexes 2 and 3 closed; plantList must not be null.
		foreach (listPlant plant in plantList)
			SetGroundInfo(plant.landIndex, plant.seedId, plant.endTime, plant.receiveCount);
	}

	public void SetGroundInfo(int landIndex, int seedId, long endTime, int receiveCount)
	{
		// landIndex must be at least 1, since 0 gives index -1, which Get cannot pad and the list
		// indexer rejects.
		Ground ground = Get(landIndex - 1);
		ground.seedId = seedId;
		ground.endTime = endTime;
		ground.receiveCount = receiveCount;
	}

	public void GroundComplete(int index, int receiveCount, int rewardCount, long endTime)
	{
		Ground ground = Get(index);
		ground.receiveCount = receiveCount;
		ground.rewardCount = rewardCount;
		ground.endTime = endTime;
	}

	public void OpenGround(int index)
	{
		Get(index).open = true;
	}

	public void QuickComplete(int index)
	{
		Get(index).endTime = 0;
	}

	public void CleanGround(int index)
	{
		Ground ground = Get(index);
		ground.seedId = 0;
		ground.receiveCount = 0;
		ground.rewardCount = 0;
		ground.endTime = 0;
	}

	Ground Get(int index)
	{
		while (grounds.Count <= index)
			grounds.Add(new Ground());
		return grounds[index];
	}
}

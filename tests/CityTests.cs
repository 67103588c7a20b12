using System.Collections.Generic;
using Xunit;

[Collection("Engine")]
public class CityTests
{
	static ExploreList Run(params RewardList[] rewards) => new ExploreList { rewardList = rewards };

	// Job 8's data step: many explores of a city (GC_MANY_EXPLORE_CITY) give one row a run, keyed from 1,
	// and the total adds the goods up by item; a reward type the sweep doesn't know is left out; the next
	// reply replaces the rows.
	[Fact]
	public void ManyExploresFillTheRunsAndTheTotal()
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[11] = new ItemData { id = 11, quality = 3 };
		var discovery = GlobalData.CityDiscoveryDataMng;
		discovery.UpdateSweep(new C3036_GC_MANY_EXPLORE_CITY
		{
			cityId = 4,
			exploreCount = 8,
			exploreList = new[]
			{
				Run(new RewardList { type = 1, id = 11, count = 2 }, new RewardList { type = 9, id = 12, count = 1 }),
				Run(new RewardList { type = 3, id = 11, count = 5 }),
			},
		});
		Assert.Equal(4, discovery.SweepsTan);
		Assert.Equal(8, discovery.exploreCount);
		Assert.Equal(new[] { 1, 2 }, discovery.SweepDictionary.Keys);
		Assert.Single(discovery.SweepDictionary[1].GoodList);
		Assert.Equal(7, discovery.TotalSweepVo.TotalGoodItemVos[11].GoodNum);
		Assert.Equal(2, discovery.SweepDictionary[1].GoodList[0].GoodNum);
		Assert.Equal(3, discovery.SweepDictionary[2].GoodList[0].GoodQuality);

		discovery.UpdateSweep(new C3036_GC_MANY_EXPLORE_CITY { cityId = 4, exploreList = new ExploreList[0] });
		Assert.Empty(discovery.SweepDictionary);
		Assert.Empty(discovery.TotalSweepVo.TotalGoodItemVos);
	}
}

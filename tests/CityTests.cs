using System.Collections.Generic;
using System.Linq;
using GameData;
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
		LS.Init();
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

	static void Table(string name, params object[] rows)
	{
		var table = (Dictionary<int, object>)DATA.GetItemsByFilename(name);
		table.Clear();
		foreach (dynamic row in rows)
			table[row.id] = row;
	}

	// Two groups: cities 1 and 2 (dungeons 101, 102) in group 1, city 3 (dungeon 103) in group 2 behind
	// chest 6; roads 1-2 (5), 2-3 (4) and 1-3 (20). The game's city data then reloads from them.
	static CitySystemVo Map()
	{
		Table("city_group", new City_groupData { id = 1 }, new City_groupData { id = 2 });
		Table("city", new CityData { id = 1, group = 1 }, new CityData { id = 2, group = 1, coordinate_id = 7 }, new CityData { id = 3, group = 2 });
		Table("city_dungeon", new[] { 101, 102, 103 }.Select(id => (object)new City_dungeonData { id = id, city = id - 100, enemies = "" }).ToArray());
		Table("city_chest", new City_chestData { id = 5, dungeonId = 101 }, new City_chestData { id = 6, cityGroupId = 2 });
		Table("city_waypoint", new City_waypointData { id = 1, from = 1, to = 2, distance = 5 },
			new City_waypointData { id = 2, from = 2, to = 3, distance = 4 }, new City_waypointData { id = 3, from = 1, to = 3, distance = 20 });
		Table("bigmap_coordinate", new Bigmap_coordinateData { id = 7, x = 30, y = -40 });
		GlobalData.CitySystemVo.Initialize();
		GlobalData.CitySystemVo.IsInit = false;
		CitySystemDataModel.Instance.Init();
		return GlobalData.CitySystemVo;
	}

	// Jobs 1, 7 and 9: entering the big map loads the cities (dungeon 101 passed opens city 1, and city 2 after
	// it); exploring group 2 opens it and its chest; a chest is received; a refused request changes nothing.
	[Fact]
	public void MapLoadsThenAGroupIsExploredAndAChestReceived()
	{
		var city = Map();
		var server = TowerTests.Start(new[] {
			"on 30361001 30361002 currentCity=2 cityGroupList[0].group=1 cityDungeonList[0].id=101 cityDungeonList[0].star=3 cityChestList[0].id=5 cityChestList[0].isReceive=1",
			"on 30361003 30361004 id=2",
			"on 30361035 30361036 id=5 status=0" });
		try
		{
			CitySystemDataModel.Instance.CG_GET_CITY();
			TowerTests.Until(() => city.IsInit);
			Assert.Equal(new[] { true, true, false }, new[] { 1, 2, 3 }.Select(id => city.CityDictionary[id].IsOpen));
			Assert.Equal(102, city.CurrentDungeon.Id);
			Assert.Equal(2, city.CurrentCity);
			Assert.Equal(3, city.CityDungeonDictionary[101].Star);

			CitySystemDataModel.Instance.CG_EXPLORE(2);
			TowerTests.Until(() => city.CityGroupDictionary[2].IsOpen);
			Assert.Equal(0, city.CityChsetDictionary[6].isReceive);

			CitySystemDataModel.Instance.CG_RECEIVE_CITY_CHEST(5);
			TowerTests.Until(() => city.CityChsetDictionary[5].isReceive == (int)ReceiveRewardCode.HasAward);

			TowerTests.Deliver(new C3036_GC_EXPLORE { status = 3, id = 1 });
			TowerTests.Deliver(new C3036_GC_RECEIVE_CITY_CHEST { status = 3, id = 6 });
			Assert.Equal(0, city.CityChsetDictionary[6].isReceive);
		}
		finally
		{
			TowerTests.Stop(server);
		}
	}

	// Issue 8, jobs 11 and 12: the road graph holds the open cities; a route goes the shorter way, the road
	// found backwards is flagged; opening city 3 adds its roads.
	[Fact]
	public void RoadGraphPlansRoutesAndGrowsWithOpenedCities()
	{
		var city = Map();
		TowerTests.Deliver(new C3036_GC_GET_CITY { currentCity = 1, cityGroupList = new[] { new listCityGroup { group = 1 } },
			citysList = new listCity[0], cityDungeonList = new[] { new listCityDungeon { id = 101 } }, cityChestList = new cityChestList[0] });
		CityMapManager map = CityMapManager.Instance;
		map.InitMap();
		Assert.Equal(new[] { "1" }, map.FindWayStrings(1, 2));
		Edge road = map.FindWayPoints(2, 1, out bool isNormal);
		Assert.False(isNormal);
		Assert.Equal(1, road.WayPoints.id);
		Assert.Null(map.FindWayPoints(2, 3, out isNormal));

		map.AddCity(3);
		Assert.Equal(new[] { "1", "2" }, map.FindWayStrings(1, 3));
		Assert.Equal(new UnityEngine.Vector3(30, -40, 0), BigMapCoordinate.Map[city.CityDictionary[2].BaseData.coordinate_id]);
	}

	// Job 8: the discovery info of a city, then ten explores at once; the total panel shows each good and closes.
	[Fact]
	public void ManyExploresShowTheirTotal()
	{
		LS.Init();
		((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[11] = new ItemData { id = 11, quality = 3 };
		CitySystemDataModel.Instance.Init();
		var server = TowerTests.Start(new[] {
			"on 30361037 30361038 cityId=2 buyCount=1 exploreCount=5",
			"on 30361013 30361016 cityId=2 exploreCount=3 exploreList[0].rewardList[0].type=1 exploreList[0].rewardList[0].id=11 exploreList[0].rewardList[0].count=2" });
		try
		{
			var discovery = GlobalData.CityDiscoveryDataMng;
			CitySystemDataModel.Instance.CG_GET_EXPLORE_INFO(2);
			TowerTests.Until(() => discovery.exploreCount == 5);
			CitySystemDataModel.Instance.CG_EXPLORE_CITY(2, 10);
			TowerTests.Until(() => discovery.exploreCount == 3);
			Assert.Equal(2, discovery.TotalSweepVo.TotalGoodItemVos[11].GoodNum);

			var panel = (DiscoveryTotalAwardPanel)WindowStack.Instance.OpenWindow(WindowResId.DiscoveryTotalAwardPanel);
			bool done = false;
			panel.ShowSweepAward(() => done = true);
			TowerTests.Until(() => done);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.DiscoveryTotalAwardPanel));
		}
		finally
		{
			TowerTests.Stop(server);
		}
	}
}

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using GameData;
using UnityEngine;
using Xunit;

[Collection("Engine")]
[RestoresTables]
public class CityTests
{
	static ExploreList Run(params RewardList[] rewards) => new ExploreList { rewardList = rewards };

	// Many explores of a city (GC_MANY_EXPLORE_CITY) give one row a run, keyed from 1,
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

	// Two groups: cities 1 and 2 (dungeons 101, 102) in group 1, city 3 (dungeon 103) in group 2 (at city 3's place)
	// behind chest 6; roads 1-2 (5), 2-3 (4) and 1-3 (20); cities at (0,0), (30,-40), (60,0). The game's city data
	// then reloads from them.
	static CitySystemVo Map()
	{
		Table("city_group", new City_groupData { id = 1 }, new City_groupData { id = 2, position = 8 });
		Table("city", new[] { 1, 2, 3 }.Select(id => (object)new CityData { id = id, group = (id + 1) / 2, coordinate_id = id + 5, name = "City" + id }).ToArray());
		Table("city_dungeon", new[] { 101, 102, 103 }.Select(id => (object)new City_dungeonData { id = id, city = id - 100, enemies = "", __name = "Dungeon" + id }).ToArray());
		Table("city_chest", new City_chestData { id = 5, dungeonId = 101 }, new City_chestData { id = 6, cityGroupId = 2 });
		Table("city_waypoint", new City_waypointData { id = 1, from = 1, to = 2, distance = 5 },
			new City_waypointData { id = 2, from = 2, to = 3, distance = 4 }, new City_waypointData { id = 3, from = 1, to = 3, distance = 20 });
		Table("bigmap_coordinate", new Bigmap_coordinateData { id = 6 }, new Bigmap_coordinateData { id = 7, x = 30, y = -40 }, new Bigmap_coordinateData { id = 8, x = 60 });
		GlobalData.CitySystemVo.Initialize();
		GlobalData.CitySystemVo.IsInit = false;
		CitySystemDataModel.Instance.Init();
		return GlobalData.CitySystemVo;
	}

	// Entering the big map loads the cities (dungeon 101 passed opens city 1, and city 2 after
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

	// The road graph holds the open cities; a route goes the shorter way, the road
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
		// A route from a city to itself passes no city.
		Assert.Empty(map.FindWayStrings(1, 1));
		Edge road = map.FindWayPoints(2, 1, out bool isNormal);
		Assert.False(isNormal);
		Assert.Equal(1, road.WayPoints.id);
		Assert.Null(map.FindWayPoints(2, 3, out isNormal));

		map.AddCity(3);
		Assert.Equal(new[] { "1", "2" }, map.FindWayStrings(1, 3));
		Assert.Equal(new UnityEngine.Vector3(30, -40, 0), BigMapCoordinate.Map[city.CityDictionary[2].BaseData.coordinate_id]);
	}

	// The explore button of the passed city 1 asks for its explore info and opens the discovery dialog
	// with the explores left; one is bought, then many explores show their total, which closes.
	[Fact]
	public void ExploreACityFromItsPanel()
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[11] = new ItemData { id = 11, quality = 3 };
		OnMap(new[] { 101 }, new[] {
			"on 30361037 30361038 cityId=1 exploreCount=5",
			"on 30361039 30361040 cityId=1 buyCount=1 exploreCount=6",
			"on 30361013 30361016 cityId=1 exploreCount=4 exploreList[0].rewardList[0].type=1 exploreList[0].rewardList[0].id=11 exploreList[0].rewardList[0].count=2" }, (sent, scene) =>
		{
			UICamera.Click(scene.transform.Find("1").gameObject);
			UICamera.Click(Button(CityPanel(), "Button_Explore"));
			WindowBase panel = WindowStack.Instance.GetWindow(WindowResId.CityDiscoveryPanel);
			var count = (UILabel)panel.Find("Label_Count");
			GameSession.TickUntil(() => count.text == "5");
			UICamera.Click((GameObject)panel.Find("Button_Buy"));
			GameSession.TickUntil(() => count.text == "6");
			UICamera.Click((GameObject)panel.Find("Button_Explore_More"));
			GameSession.TickUntil(() => WindowStack.Instance.GetWindow(WindowResId.DiscoveryTotalAwardPanel) != null);
			Assert.Equal("4", count.text);
			Assert.Equal(2, GlobalData.CityDiscoveryDataMng.TotalSweepVo.TotalGoodItemVos[11].GoodNum);
			GameSession.TickUntil(() => WindowStack.Instance.GetWindow(WindowResId.DiscoveryTotalAwardPanel) == null);
		});
	}

	// The home screen's big map from the start with its city layer over Map()'s cities; its city request is answered
	// with the player in city 1 and the given dungeons passed.
	static void OnMap(int[] passed, string[] script, Action<ConcurrentQueue<byte[]>, SceneCityPanel> play)
	{
		var city = Map();
		string getCity = "on 30361001 30361002 currentCity=1 cityGroupList[0].group=1"
			+ string.Concat(passed.Select((id, i) => $" cityDungeonList[{i}].id={id} cityDungeonList[{i}].star=3"));
		GameSession.Home(script.Prepend(getCity).ToArray(), (server, bigMap) =>
		{
			var sent = new ConcurrentQueue<byte[]>();
			server.Received += sent.Enqueue;
			SingletonMono<UIPriorityManager>.Instance.Reset();
			try
			{
				GameSession.TickUntil(() => city.IsInit);
				play(sent, bigMap.sceneCityPanel);
			}
			finally
			{
				ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
			}
		});
	}

	static void Wait(float seconds)
	{
		for (float t = 0; t < seconds; t += 0.02f)
			EngineLoop.Tick(0.02f);
	}

	static GameObject Button(CityPanelControl panel, string name) => ((Component)panel.Find(name)).gameObject;

	static CityPanelControl CityPanel()
	{
		Wait(0.4f);
		return LayerHolder.GetLayerRootObject(WindowLayerDefinition.City).GetComponentInChildren<CityPanelControl>();
	}

	static bool Sent(ConcurrentQueue<byte[]> sent, short command) => sent.Any(f => BitConverter.ToInt16(f, 2) == command);

	// Tapping the player's city offers Enter; a guide's move to city 2 opens its panel when
	// the camera arrives, with the fight of its dungeon; the fight walks the role there (the server told of the
	// new city) and opens the fight dialog, whose fight asks for dungeon 102; the won result passes city 2.
	[Fact]
	public void TapAndFightACity()
	{
		OnMap(new[] { 101 }, new[] { "on 30361005 30361007 cityDungeon=102 result=1", "on 30361005 30361010 cityDungeon=102 star=2" }, (sent, scene) =>
		{
			UICamera.Click(scene.transform.Find("1").gameObject);
			Assert.True(Button(CityPanel(), "Button_Enter").activeSelf);

			Messenger.Broadcast(CitySystemModuleEvent.MOVE_TO_THE_CITY_PANEL.ToString(), 2);
			Messenger.Broadcast(NewGuideEvent.NEW_CAMERA_ARRIVE.ToString());
			CityPanelControl panel = CityPanel();
			Assert.False(Button(panel, "Button_Enter").activeSelf);
			UICamera.Click((GameObject)panel.Find("Button_Fight1"));
			GameSession.TickUntil(() => WindowStack.Instance.GetWindow(WindowResId.CityFightPanel) != null);
			Assert.Equal("Dungeon102", ((UILabel)WindowStack.Instance.GetWindow(WindowResId.CityFightPanel).Find("Label_Name")).text);
			Assert.Equal(2, GlobalData.CitySystemVo.CurrentCity);
			Assert.True(Sent(sent, 1012));

			UICamera.Click((GameObject)WindowStack.Instance.GetWindow(WindowResId.CityFightPanel).Find("Button_Fight"));
			GameSession.TickUntil(() => GlobalData.CitySystemVo.CityDictionary[2].IsPassed);
			Assert.Same(GlobalData.CitySystemVo.CityDictionary[2], GlobalData.CitySystemVo.PassCity);
		});
	}

	// From city 1 the panel of the passed city 2 offers Go to, which walks the role there along the road,
	// the home screen's walking tip naming the city meanwhile.
	[Fact]
	public void GoToWalksTheRoleToThePassedCity()
	{
		OnMap(new[] { 101, 102 }, new string[0], (sent, scene) =>
		{
			UICamera.Click(scene.transform.Find("2").gameObject);
			UICamera.Click(Button(CityPanel(), "Button_Goto"));
			MainUIProperty tip = scene.instance.mainUIPanel.mainUIProperty;
			Assert.True(tip.moveRoleObj.activeSelf);
			Assert.Equal(GlobalData.CitySystemVo.CityDictionary[2].BaseData.name, tip.lblTarget.text);
			GameSession.TickUntil(() => GlobalData.CitySystemVo.CurrentCity == 2);
			Assert.Equal(new Vector3(30, -40, 0), scene.instance.sceneRolePanel.MainRole.transform.localPosition);
			Assert.False(tip.moveRoleObj.activeSelf);
		});
	}

	// The sweep of the passed city 1 shows its name and rewards; once sends CG_CITY_SWEEP, whose
	// runs show on the result panel; "once again" there sweeps city 1 again.
	[Fact]
	public void SweepACityThenAgainFromTheResult()
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[501] = new ItemData { id = 501, quality = 2 };
		((Dictionary<int, object>)DATA.GetItemsByFilename("new_output"))[990012] = new New_outputData { id = 990012, output_item = "501:1:3:3" };
		GlobalData.OutputDataMng.InitData();
		OnMap(new[] { 101 }, new[] { "on 30361008 30361009 city=1 times=1 citySweepList[0].times=1 citySweepList[0].rewardList[0].type=1 citySweepList[0].rewardList[0].id=501 citySweepList[0].rewardList[0].count=3" }, (sent, scene) =>
		{
			GlobalData.CitySystemVo.CityDictionary[1].BaseData.sweep_output_id = 990012;
			UICamera.Click(scene.transform.Find("1").gameObject);
			UICamera.Click(Button(CityPanel(), "Button_Sweep"));
			WindowBase sweep = WindowStack.Instance.GetWindow(WindowResId.CitySweepPanel);
			Assert.Equal("City1", ((UILabel)sweep.Find("Label_Title")).text);
			Assert.Single(sweep.GetComponentsInChildren<OutputItemControl>());
			Wait(1f);
			UICamera.Click(((UIButton)sweep.Find("Button_One")).gameObject);
			SweepResultPanel result = null;
			GameSession.TickUntil(() => (result = WindowStack.Instance.GetWindow(WindowResId.SweepResultPanel) as SweepResultPanel) != null
				&& ((UIButton)result.Find("Button_Certain")).gameObject.activeSelf);
			Assert.Single(GlobalData.CitySystemVo.SweepDictionary);
			EngineLoop.Tick(1f);
			UICamera.Click(((UIButton)result.Find("Button_Once_Again")).gameObject);
			GameSession.TickUntil(() => sent.Count(f => BitConverter.ToInt16(f, 2) == 1008) == 2);

			// The confirmed result shows the total rewards, which fly to the bag and close.
			GameSession.TickUntil(() => ((UIButton)result.Find("Button_Certain")).gameObject.activeSelf);
			UICamera.Click(((UIButton)result.Find("Button_Certain")).gameObject);
			WindowBase award = WindowStack.Instance.GetWindow(WindowResId.SweepAwardPanel);
			GameSession.TickUntil(() => award.GetComponentsInChildren<CitySweepAwardControl>().Length == 1);
			Assert.Equal("3", award.GetComponentInChildren<CitySweepAwardControl>().transform.Find("CommonItem/Label_Num").GetComponent<UILabel>().text);
			GameSession.TickUntil(() => WindowStack.Instance.GetWindow(WindowResId.SweepAwardPanel) == null);
		});
	}

	// The plot before exploring group 102 types its text; a tap shows it all, the next asks to explore.
	[Fact]
	public void StoryPlotTypesItsTextThenExplores()
	{
		Table("sceneplot", new SceneplotData { id = 102, title = "Plot", info = "Long ago, far away", titleXY = "0,10", contentXY = "0,-10" });
		OnMap(new[] { 101 }, new string[0], (sent, scene) =>
		{
			var plot = (ScenePlotPanel)WindowStack.Instance.OpenWindow(WindowResId.ScenePlotPanel);
			plot.SetSceneData(102);
			Wait(3f);
			Transform label = plot.transform.Find("Texture_BG_102/BG_Label");
			UILabel text = label.Find("Label_Content").GetComponent<UILabel>();
			Assert.NotEqual("Long ago, far away", text.text);
			UICamera.Click(label.gameObject);
			Assert.Equal("Long ago, far away", text.text);
			UICamera.Click(label.gameObject);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.ScenePlotPanel));
			GameSession.TickUntil(() => Sent(sent, 1003));
		});
	}

	// A won stronghold attack plays the win effect when the map shows again, then the city just passed
	// plays the pass effect on the next city load; each frees the popup queue when done.
	[Fact]
	public void WinThenPassEffectsPlayInTurn()
	{
		OnMap(new[] { 101 }, new string[0], (sent, scene) =>
		{
			var city = GlobalData.CitySystemVo;
			city.GC_PUSH_CITY_ATTACK = new C3036_GC_PUSH_CITY_ATTACK { isWin = 1, strongholdType = 1, strongholdId = 4 };
			scene.gameObject.SetActive(false);
			scene.gameObject.SetActive(true);
			city.PassCity = city.CityDictionary[1];
			city.PassCity.isJustPass = true;
			CitySystemDataModel.Instance.CG_GET_CITY();
			GameSession.TickUntil(() => !city.PassCity.isJustPass);
			Assert.Null(city.GC_PUSH_CITY_ATTACK);
			var queue = SingletonMono<UIPriorityManager>.Instance;
			Assert.True(queue.busy);
			GameSession.TickUntil(() => !queue.busy && queue.ListCount == 0);
		});
	}

	// A shop walker, cloned from the map's role, walks the road from city 1 to city 2, goes
	// back to the pool on arriving, and the next walker reuses it.
	[Fact]
	public void ShopWalkerWalksARoadAndIsReused()
	{
		OnMap(new[] { 101 }, new string[0], (sent, scene) =>
		{
			AutoRoleManager roles = scene.instance.sceneRolePanel;
			CityRoleControl[] Walkers() => roles.GetComponentsInChildren<CityRoleControl>(true).Where(r => r.RoleType == RoleControlType.FOOTSTORE_ROLE).ToArray();
			roles.AddAutoRole();
			CityRoleControl walker = Walkers().Last();
			Assert.True(walker.IsMoving);
			Assert.Equal(2, walker.End);
			GameSession.TickUntil(() => !walker.gameObject.activeSelf);
			Assert.Equal(new Vector3(30, -40, 0), walker.transform.localPosition);
			Assert.Equal(1, GlobalData.CitySystemVo.CurrentCity);
			int count = Walkers().Length;
			roles.AddAutoRole();
			Assert.Equal(count, Walkers().Length);
			Assert.Contains(Walkers(), w => w.gameObject.activeSelf && w.IsMoving);
		});
	}

	// Home screen jobs "go to the mission" and "move to role": the main mission is in city 3, whose group is closed,
	// so the mission button moves the map camera to the group and, when it arrives, says the group is closed; a city's
	// panel stops the camera's drag and its Go to gives it back, walking the role to city 2; the position button then
	// moves the camera to the role's city.
	[Fact]
	public void MissionAndPositionButtonsMoveTheMapCamera()
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("task"))[910031] = new TaskData { id = 910031, taskType = GcMissionVo.MissionType_MAIN, where = 3 };
		OnMap(new[] { 101, 102 }, new[] { "on 20131001 20131002 missionList[0].missionId=910031 missionList[0].missionState=1" }, (sent, scene) =>
		{
			MainUIButton buttons = scene.instance.mainUIPanel.mainUIButton;
			MapCameraController camera = scene.instance.backgroundPanel.DraggableCamera.GetComponent<MapCameraController>();
			MissionModel.Instance.CG_GET_MISSIONS();
			GameSession.TickUntil(() => GlobalData.MissionDataMng.GetMainMission()?.id == 910031);
			ApplicationGlobal.tooltip.TooltipErrorMessage("");
			UICamera.Click((GameObject)buttons.Find("CurrentMissionButton"));
			GameSession.TickUntil(() => ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text == LS.Str("file_cs_BigMapCityController_0"));
			Assert.Equal(new Vector3(60, 0, 0), camera.transform.localPosition);

			UICamera.Click(scene.transform.Find("2").gameObject);
			GameObject go = Button(CityPanel(), "Button_Goto");
			Assert.False(camera.enabled);
			UICamera.Click(go);
			Assert.True(camera.enabled);
			GameSession.TickUntil(() => GlobalData.CitySystemVo.CurrentCity == 2);
			UICamera.Click((GameObject)buttons.Find("roleCurrentPos"));
			GameSession.TickUntil(() => camera.transform.localPosition == new Vector3(30, -40, 0));
		});
	}

	// A mouse drag moves the map camera, clamped to its area; nothing moves while a unit is selected.
	[Fact]
	public void MapCameraDragsWithinItsArea()
	{
		var go = new GameObject("MapCamera");
		go.AddComponent<Camera>();
		go.AddComponent<MapCameraController>().SetMoveArea(100, 0, -50, 50);
		Application.platform = RuntimePlatform.WindowsEditor;
		try
		{
			Input.SetMouseButton(0, true);
			Input.SetAxis("Mouse Y", 20);
			Input.SetAxis("Mouse X", 400);
			EngineLoop.Tick(0.02f);
			Assert.Equal(new Vector3(10, 10, -50), go.transform.localPosition);
			GlobalData.SceneVo.selectNum = 1;
			EngineLoop.Tick(0.02f);
			Assert.Equal(new Vector3(10, 10, -50), go.transform.localPosition);
		}
		finally
		{
			GlobalData.SceneVo.selectNum = 0;
			Input.SetMouseButton(0, false);
			Input.SetAxis("Mouse Y", 0);
			Input.SetAxis("Mouse X", 0);
			Application.platform = RuntimePlatform.LinuxPlayer;
			UnityEngine.Object.DestroyImmediate(go);
		}
	}
}

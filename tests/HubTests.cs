using System;
using System.Globalization;
using Net.Package;
using UnityEngine;
using Xunit;

// Dungeon hub, cruciata, big sail, homestead, profile and friends.
[Collection("Engine")]
[RestoresTables]
public class HubTests
{
	// Sends a request through the game's model, the stand-in server answers from the script, and
	// the frames are pumped until the reply's result shows.
	static void Run(string script, Action request, Func<bool> done)
	{
		var server = TowerTests.Start(new[] { script });
		try
		{
			request();
			TowerTests.Until(done);
		}
		finally
		{
			TowerTests.Stop(server);
		}
	}

	static HouseVO.Ground Plot(int index)
	{
		return GlobalData.HouseVO.grounds[index];
	}

	static void FarmWithTwoPlots()
	{
		HouseModel.Instance.Init();
		GlobalData.HouseVO = new HouseVO();
		TowerTests.Deliver(new C2047_GC_GET_FARM_INFO { openCount = 2, plantList = new[] { new listPlant { landIndex = 2, seedId = 8, endTime = 900, receiveCount = 1 } } });
	}

	// Homestead: the farm info reply fills the plots (1-based land indexes).
	[Fact]
	public void FarmInfoFillsThePlots()
	{
		HouseModel.Instance.Init();
		GlobalData.HouseVO = new HouseVO();
		Run("on 20471001 20471002 openCount=3 plantList[0].landIndex=3 plantList[0].seedId=7 plantList[0].endTime=50",
			() => HouseModel.Instance.CG_GET_FARM_INFO(), () => GlobalData.HouseVO.grounds.Count == 3);
		Assert.True(Plot(0).open);
		Assert.Equal(0, Plot(0).seedId);
		Assert.Equal(7, Plot(2).seedId);
		Assert.Equal(50, Plot(2).endTime);
	}

	// Homestead: planting a seed on the first plot.
	[Fact]
	public void PlantingASeedFillsThePlot()
	{
		FarmWithTwoPlots();
		Run("on 20471003 20471004 landIndex=1 seedId=4 endTime=300 receiveCount=2",
			() => HouseModel.Instance.CG_PLANT_SEED(1, 4), () => Plot(0).seedId == 4);
		Assert.Equal(300, Plot(0).endTime);
	}

	// Homestead: harvest, open land, finish at once and clean, each on its plot.
	[Fact]
	public void HarvestOpenQuickFinishAndCleanChangeTheirPlot()
	{
		FarmWithTwoPlots();
		Run("on 20471005 20471006 landIndex=2 receiveCount=2 rewardCount=5 endTime=1200",
			() => HouseModel.Instance.CG_CG_RECEIVE_PLANT(2), () => Plot(1).rewardCount == 5);
		Assert.Equal(1200, Plot(1).endTime);
		Run("on 20471009 20471010 landIndex=2", () => HouseModel.Instance.CG_CG_QUICK_FINISH(2), () => Plot(1).endTime == 0);
		Run("on 20471011 20471012 landIndex=2", () => HouseModel.Instance.CG_CLEAN_PLANT(2), () => Plot(1).seedId == 0);
		Run("on 20471007 20471008 landIndex=4", () => HouseModel.Instance.CG_CG_OPEN_LAND(), () => GlobalData.HouseVO.grounds.Count == 4);
		Assert.True(Plot(3).open);
		Assert.False(Plot(2).open);
	}

	// A refused harvest shows the server's error and leaves the plot as it was.
	[Fact]
	public void RefusedHarvestShowsTheErrorAndKeepsThePlot()
	{
		FarmWithTwoPlots();
		Run("on 20471005 20471006 status=3 landIndex=2 rewardCount=5",
			() => HouseModel.Instance.CG_CG_RECEIVE_PLANT(2), () => ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text == ErrorInfo.GetInfo(3));
		Assert.Equal(0, Plot(1).rewardCount);
		Assert.Equal(8, Plot(1).seedId);
	}

	// Profile: the level messages show on the home screen: an exp gain with its level and exp, then the
	// level info that the level model asks for.
	[Fact]
	public void LevelAndExpFromTheServerShowOnTheHomeScreen()
	{
		GameSession.Home(new[] { "push 20218003 upgrade=1 level=4 exp=30", "on 20218001 20218002 level=5 exp=2" }, bigMap =>
		{
			MainUIProperty property = bigMap.mainUIPanel.mainUIProperty;
			UILabel level = (UILabel)property.Find("Label_Level"), exp = (UILabel)property.Find("Label_Exp");
			Assert.Equal("4", level.text);
			Assert.Equal("30", exp.text);
			Assert.Equal(4, SingletonMono<CommonPopupWindow>.Instance.levelUp.level);
			LevelModel.Instance.CG_LEVEL_INFO();
			GameSession.TickUntil(() => level.text == "5" && exp.text == "2");
			Assert.Equal(5, GlobalData.PlayerVo.Level);
			ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
		});
	}

	static PlayerInformationPanel OpenProfile()
	{
		WindowStack.Instance.CloseWindow(WindowResId.PlayerInformationPanel);
		return (PlayerInformationPanel)WindowStack.Instance.OpenWindow(WindowResId.PlayerInformationPanel);
	}

	// The last request of that command among the frames the server received.
	static T Sent<T>(System.Collections.Generic.IEnumerable<byte[]> frames, short command) where T : ProtocolBase, new()
	{
		var msg = new T();
		msg.Read(new ReadNetPacket(System.Linq.Enumerable.Last(frames, f => BitConverter.ToInt16(f, 2) == command)));
		return msg;
	}

	// Profile: the new name goes to the server; its reply renames the player and the panel.
	[Fact]
	public void RenameIsSentAndTheReplyRenamesThePlayer()
	{
		PlayerModel.Instance.Init();
		GlobalData.PlayerVo.playerId = 77;
		GlobalData.PlayerVo.playerName = "Old";
		var server = TowerTests.Start(new[] { "on 20010121 20010122 playerId=77" });
		try
		{
			PlayerInformationPanel panel = OpenProfile();
			Assert.Equal("Old", panel.nameLabel.text);
			TowerTests.Click(panel, "Button_EditorName");
			panel.editorNameInput.value = "Hero";
			TowerTests.Click(panel, "Button_NameCommit");
			TowerTests.Until(() => GlobalData.PlayerVo.playerName == "Hero");
			Assert.Equal("Hero", panel.nameLabel.text);
			Assert.False(panel.editorNamePanel.activeSelf);
		}
		finally
		{
			TowerTests.Stop(server);
		}
	}

	// A name longer than the limit is refused before any request, and the input is cleared.
	[Fact]
	public void TooLongNameIsRefusedWithoutARequest()
	{
		GlobalData.PlayerVo.playerName = "Old";
		TowerTests.Stop(TowerTests.Start(new string[0]));
		PlayerInformationPanel panel = OpenProfile();
		TowerTests.Click(panel, "Button_EditorName");
		panel.editorNameInput.value = "ABCDEFGHIJKLMN";
		TowerTests.Click(panel, "Button_NameCommit");
		Assert.Equal(LS.Str("file_cs_PlayerInformationController_1"), ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text);
		Assert.Equal("", panel.editorNameInput.value);
		Assert.Equal("Old", GlobalData.PlayerVo.playerName);
	}

	// Profile: the CDKEY goes out with the typed code and its refusal shows the server's error;
	// sound and music toggle from the player's settings and are saved as one value on close; VIP opens its panel.
	[Fact]
	public void CdkeySettingsAndVipGoThroughTheProfile()
	{
		GlobalData.SettingVo = new SettingVO();
		var frames = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		var server = TowerTests.Start(new[] { "on 20268034 20268035 status=5" });
		server.Received += frames.Enqueue;
		try
		{
			PlayerInformationPanel panel = OpenProfile();
			TowerTests.Click(panel, "Button_Cdkey");
			Assert.True(panel.cdkey.activeSelf);
			panel.cdKeyInput.value = "GIFT-1";
			ApplicationGlobal.tooltip.TooltipErrorMessage("");
			TowerTests.Click(panel, "Button_CdkeyCommit");
			Assert.False(panel.cdkey.activeSelf);
			TowerTests.Until(() => ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text == ErrorInfo.GetInfo(5));
			TowerTests.Click(panel, "Button_Sound");
			TowerTests.Click(panel, "Button_Music");
			TowerTests.Click(panel, "Button_Close");
			TowerTests.Until(() => System.Linq.Enumerable.Any(frames, f => BitConverter.ToInt16(f, 2) == 8032));
			Assert.Equal("GIFT-1", Sent<C2026_CG_CDKEY_8034>(frames, 8034).code);
			Assert.Equal(4, Sent<C2026_CG_SETTING_OPTION_8032>(frames, 8032).option);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.PlayerInformationPanel));
			TowerTests.Click(OpenProfile(), "Button_Vip");
			Assert.NotNull(WindowStack.Instance.GetWindow(WindowResId.VipPanel));
		}
		finally
		{
			GlobalData.SettingVo = new SettingVO();
			TowerTests.Stop(server);
		}
	}

	// Profile: another player's details, opened as the chat's menu opens them, ask the server for that
	// player; the reply fills the details (cards, attributes, and the stones merged by name, 5 + 3.5 read the same
	// on a comma-decimal device, "basept" counting as a percent) and shows the name and level.
	[Fact]
	public void RoleDetailsAskForThePlayerAndShowTheReply()
	{
		var rows = (System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("law_stone_attr");
		rows[701] = new Law_stone_attrData { id = 701, name = "Iron", attributes = "atk_basept_5" };
		rows[702] = new Law_stone_attrData { id = 702, name = "Iron", attributes = "atk_base_3.5" };
		GlobalData.StoneDataMng = new StoneDataManager();
		var server = TowerTests.Start(new[] { "on 20010157 20010158 playerId=9 name=Rival level=30 attrList[0].attrId=atk attrList[0].attrValue=12 "
			+ "playerCardList[0].cardId=1001 playerCardList[0].star=4 playerCardList[0].quality=2 lawIdList[0].lawId=701 lawIdList[1].lawId=702" });
		var panel = (CheckRoleDetailsPanel)WindowStack.Instance.OpenWindow(WindowResId.CheckRoleDetailsPanel);
		CultureInfo culture = CultureInfo.CurrentCulture;
		try
		{
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			panel.SetRoleDetailsData(9L, 0);
			TowerTests.Until(() => ((UILabel)panel.Find("Label_Name")).text == "Rival");
			Assert.Equal("30", ((UILabel)panel.Find("Label_Level")).text);
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
			panel.Close();
			TowerTests.Stop(server);
			rows.Remove(701);
			rows.Remove(702);
		}
		CheckRoleDetailsVo details = panel.RoleDetails;
		Assert.Equal(1001, Assert.Single(details.RivalCardList).CardModelId);
		Assert.Equal(12, details.ChekStrategosAttrs.GetAttributeValueVo("atk").TotalValue);
		StoneMatrixDescription stone = Assert.Single(details.stoneDesList);
		Assert.Equal(8.5f, stone.value);
		Assert.True(stone.isPercent);
	}

	// Friends: the friend screen lists the server's friends (online first) and requests (a player who
	// asked twice once); a friend's gift button gives stamina, and agreeing to all makes the requests friends.
	[Fact]
	public void FriendScreenListsFriendsAndRequestsGivesAndAgrees()
	{
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		GameSession.Run(new[] {
			"push 20096077 friendList[0].playerId=3 friendList[0].playerName=Cid friendList[0].onLineType=1 friendList[1].playerId=4 friendList[1].playerName=Dan",
			"push 20096093 friendMsgList[0].playerId=5 friendMsgList[0].playerName=Eve friendMsgList[1].playerId=5 friendMsgList[1].playerName=Eve friendMsgList[2].playerId=6 friendMsgList[2].playerName=Fay",
			"push 20010103 status=0 playerId=42 playerName=Hero",
			"on 20096124 20096125",
			"on 20096124 20096126 friendAllList[0].playerId=5 friendAllList[0].playerName=Eve friendAllList[1].playerId=6 friendAllList[1].playerName=Fay" }, server =>
		{
			server.Received += sent.Enqueue;
			GameSession.TickUntil(() => ApplicationGlobal.gameController.GetSceneInstance() is BigMapInstance bigMap && bigMap.mainUIPanel != null);
			MainUIPanel home = ((BigMapInstance)ApplicationGlobal.gameController.GetSceneInstance()).mainUIPanel;
			UICamera.Click((GameObject)home.mainUIButton.Find("FriendButton"));
			var panel = (FriendPanel)WindowStack.Instance.GetWindow(WindowResId.FriendPanel);
			System.Func<string, string[]> names = grid => System.Array.ConvertAll(((UIGrid)panel.Find(grid)).GetComponentsInChildren<UILabel>(), l => l.text);
			Assert.Equal(new[] { "Dan", "Cid" }, names("FriendGrid"));
			Assert.Equal(new[] { "Eve", "Fay" }, names("InviteGrid"));

			UICamera.Click(((UIGrid)panel.Find("FriendGrid")).transform.GetChild(0).Find("Button_Give").gameObject);
			TowerTests.Until(() => System.Linq.Enumerable.Any(sent, f => BitConverter.ToInt16(f, 2) == 6129));
			Assert.Equal(4, Sent<C2009_CG_FRIEND_GIVE_RATION_6129>(sent, 6129).friendId);
			UICamera.Click(((UIButton)panel.Find("Button_AgreeAll")).gameObject);
			GameSession.TickUntil(() => names("InviteGrid").Length == 0);
			Assert.Equal(new[] { "Dan", "Eve", "Fay", "Cid" }, names("FriendGrid"));
			Assert.False(((GameObject)home.mainUIButtonLeftTip.Find("Button1Friend")).activeSelf);
			WindowStack.Instance.DestoryAll();
			ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
		});
	}

	static FuBenLocalItem Dungeon(int type, int functionId, int index, int cd)
	{
		return new FuBenLocalItem { fuBenType = type, fuBenFunctionId = functionId, fuBenIndex = index, fuBenCdTime = cd, fuBenName = "F" + functionId };
	}

	// Hub: the hub asks for the dungeons and lists them in the table's order, each with its tries or
	// its cooldown; a cooling dungeon refuses entry with a tip, a ready one opens its screen.
	[Fact]
	public void DungeonHubListsTriesAndCooldownsAndEntersADungeon()
	{
		var local = GlobalData.FuBenCollectManager.FuBenLocalList;
		local[901] = Dungeon(1, 2, 2, 0);
		local[902] = Dungeon(1, 58, 1, 60);
		var server = TowerTests.Start(new[] { "on 20671001 20671002 fubenList[0].id=901 fubenList[0].leftCount=2 fubenList[0].maxCount=3 fubenList[1].id=902 fubenList[1].maxCount=5 fubenList[1].cdTime=90500" });
		try
		{
			var hub = WindowStack.Instance.OpenWindow(WindowResId.FuBenCollectPanel);
			FuBenSingleItem[] entries = null;
			TowerTests.Until(() => (entries = hub.GetComponentsInChildren<FuBenSingleItem>()).Length == 2);
			Assert.Equal("F58", ((UILabel)entries[0].Find("FuBenName")).text);
			Assert.Contains("00:01:", ((UILabel)entries[0].Find("FuBenHint")).text);
			Assert.Equal("(" + Util.Instance.GetStringColor("2", ColorType.Green) + "/3)", ((UILabel)entries[1].Find("FuBenHint")).text);
			UICamera.Click(entries[0].gameObject);
			Assert.Equal(LS.Str("yiji_lengquezhong"), ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.EscortPanel));
			UICamera.Click(entries[1].gameObject);
			WindowStack.Instance.GetWindow(WindowResId.CruciataPanel).Close();
			hub.Close();
		}
		finally
		{
			TowerTests.Stop(server);
			local.Remove(901);
			local.Remove(902);
		}
	}

	// The home screen's button opens golden touch, which asks for its state when shown and shows the
	// uses left, price and gold; a use sends its request and the reply shows the gold got (with the crit) and asks the
	// state again; a refused use tips.
	[Fact]
	public void GoldenTouchShowsItsStateAndUses()
	{
		GameSession.Home(new[] { "push 20010112 diamond=100", "on 20346570 20346571 leftCount=3 diamond=10 gold=500",
			"on 20346572 20346573 goldenTouchList[0].gold=1000 goldenTouchList[0].crit=2 goldenTouchList[0].diamond=10" }, (server, bigMap) =>
		{
			int mains = 0;
			server.Received += frame => mains += System.BitConverter.ToInt16(frame, 2) == 6570 ? 1 : 0;
			UICamera.Click((GameObject)bigMap.mainUIPanel.mainUIButton.Find("GoldenTouchButton"));
			var panel = WindowStack.Instance.GetWindow(WindowResId.GoldenTouchPanel);
			GameSession.TickUntil(() => ((UILabel)panel.Find("LabelLeft")).text == "3");
			Assert.Equal("10", ((UILabel)panel.Find("LabelDiamond")).text);
			Assert.Equal("500", ((UILabel)panel.Find("LabelGold")).text);
			TowerTests.Click(panel, "Button_Use");
			GameSession.TickUntil(() => ((UILabel)panel.Find("LabelResult")).text == "+1000 x2" && mains == 2);
			TowerTests.Deliver(new C2034_GC_GOLDENTOUCH_USE { status = 4 });
			Assert.Equal(ErrorInfo.GetInfo(4), ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text);
			panel.Close();
		});
	}
}

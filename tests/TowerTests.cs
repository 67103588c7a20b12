using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using Net.Package;
using UnityEngine;
using Xunit;

[Collection("Engine")]
[RestoresTables]
public class TowerTests
{
	// The services as the start makes them, the views, and the stand-in server answering from a script.
	internal static GameServer Start(string[] script, [CallerFilePath] string file = "")
	{
		Resources.folder = Path.Combine(Path.GetDirectoryName(file), "..", "views");
		if (!ApplicationGlobal.UIRoot)
		{
			UnityEngine.Object.Instantiate(Resources.Load("Start/UI Root")).name = "UI Root";
			ApplicationGlobal.Initialize();
		}
		var server = new GameServer(0, script);
		server.Start();
		NetService.Server = "localhost:" + server.Port;
		NetService.Connect();
		return server;
	}

	internal static void Stop(GameServer server)
	{
		GameSession.Disconnect();
		server.Stop();
	}

	internal static void Until(Func<bool> done)
	{
		var clock = Stopwatch.StartNew();
		while (!done() && clock.ElapsedMilliseconds < 5000)
		{
			NetService.Dispatch();
			EngineLoop.Tick(0.02f);
			System.Threading.Thread.Sleep(5);
		}
		Assert.True(done());
	}

	internal static void Deliver(ProtocolBase msg)
	{
		var s = new MemoryStream();
		NetService.WriteFrame(s, msg);
		NetService.Deliver(s.ToArray()[4..]);
	}

	internal static void Click(ScriptBehaviour window, string name)
	{
		UnityEngine.Object found = window.Find(name);
		UICamera.Click(found as GameObject ?? ((Component)found).gameObject);
	}

	static TowerBoxPanel OpenBox(int level, int left)
	{
		Assert.NotNull(TowerModel.Instance);
		Deliver(new C2080_GC_TOWER_REWARD_INFO { level = level, price = 20, total = 3, left = left });
		var panel = (TowerBoxPanel)WindowStack.Instance.OpenWindow(WindowResId.TowerBoxPanel);
		panel.SetTowerLevel(level);
		return panel;
	}

	static string Text(ScriptBehaviour window, string name) => ((UILabel)window.Find(name)).text;

	// The home screen's dungeon hub opens the tower, which asks for the tower and shows its floors
	// and resources; a card of the current floor opens its difficulty with the defenders and rewards the server
	// sends, then its fight.
	[Fact]
	public void TowerScreenShowsTheTowerAndOpensADungeonOfTheCurrentFloor()
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("CruciataEnemy"))[70] = new CruciataEnemyData { iconId = 700, quality = 3, star = 2 };
		((Dictionary<int, object>)DATA.GetItemsByFilename("card"))[700] = new CardData { id = 700 };
		GameSession.Home(new[] {
			"on 20671001 20671002 fubenList[0].id=8",
			"on 20801001 20801002 currentLevel=1 levelRecord=1 energy=40 scrap=7 star=2 rune=9",
			"on 20801003 20801004 level=1 difficulty=2 energy=5 scrap=6 rune=1 defence[0].id=70 defence[0].star=2 defence[0].quality=3",
			"on 20801011 20801012 level=1 difficulty=2" }, bigMap =>
		{
			UICamera.Click((GameObject)bigMap.mainUIPanel.mainUIButton.Find("ButtonRelicFuBen"));
			WindowBase hub = WindowStack.Instance.GetWindow(WindowResId.FuBenCollectPanel);
			GameSession.TickUntil(() => hub.GetComponentInChildren<FuBenSingleItem>() != null);
			UICamera.Click(hub.GetComponentInChildren<FuBenSingleItem>().gameObject);
			var panel = (TowerPanel)WindowStack.Instance.GetWindow(WindowResId.TowerPanel);
			GameSession.TickUntil(() => Text(panel, "Label_FuShi") == "9");
			Assert.Equal(new[] { "40", "7", "2/3" }, new[] { Text(panel, "Label_NengLiang"), Text(panel, "Label_SuiPian"), Text(panel, "Label_StarNum") });
			var floors = panel.GetComponentsInChildren<TowerLevelFloor>();
			Assert.Equal(new[] { 0, 1, 2, 3 }, floors.Select(f => f.TowerLevel).OrderBy(l => l));
			Assert.Equal(0f, ((UISlider)panel.Find("ProgressBar")).value, 3);
			// The floors stay in place: the scroll tween plays only when the screen starts it.
			for (int i = 0; i < 200; i++)
				EngineLoop.Tick(0.02f);
			Assert.Equal(new[] { 0, 1, 2, 3 }, floors.Select(f => f.TowerLevel).OrderBy(l => l));

			TowerLevelFloor current = floors.Single(f => f.TowerLevel == 1);
			Click(current.GetComponentsInChildren<TowerDungenonItem>()[1], "Sprite_BG");
			var dungeon = (TowerDungeonPanel)WindowStack.Instance.GetWindow(WindowResId.TowerDungeonPanel);
			GameSession.TickUntil(() => Text(dungeon, "Label_SuiPan") == "6");
			Assert.Single(dungeon.GetComponentsInChildren<CommonTroopItem>());
			Click(dungeon, "Sprite_EnterBattle");
			Assert.Equal(LS.Str("tower_tip_shujubucunzai"), Text(ApplicationGlobal.tooltip, "ErrorMessage"));

			// With its lineup rule the dungeon goes to the lineup screen, whose start sends the fight.
			Deliver(new C2080_GC_TOWER_BATTLE_INFO { level = 1, difficulty = 2, lineUpRuleId = 1, buffList = new buffList[0], defence = new defenceList[0] });
			Click(dungeon, "Sprite_EnterBattle");
			Assert.NotNull(WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel));
			Assert.Equal(BattleType.Tower, GameCommonValue.Battle);
			GlobalData.StartFightFun();
			GameSession.TickUntil(() => WindowStack.Instance.GetWindow(WindowResId.TowerDungeonPanel) == null);
			Assert.Equal(new[] { 1, 2 }, new[] { GlobalData.TowerDataMng.BattlBackDate.TowerLevel, GlobalData.TowerDataMng.BattlBackDate.DungeonDifficulty });
			GlobalData.TowerDataMng.BattlBackDate.Reset();
			WindowStack.Instance.DestoryAll();
			ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
		});
	}

	// With too few stars the star chest only previews its rewards; with enough it is opened.
	[Fact]
	public void StarChestPreviewsThenOpens()
	{
		var server = Start(new[] { "on 20801021 20801024 starId=1 rewardList[0].id=5 rewardList[0].count=1" });
		try
		{
			Assert.NotNull(TowerModel.Instance);
			Deliver(new C2080_GC_TOWER_SYSTEM { star = 2, starTreasureId = 0, currentLevel = 1, levelClearedList = new levelClearedList[0] });
			var panel = (TowerPanel)WindowStack.Instance.OpenWindow(WindowResId.TowerPanel);
			Click(panel, "Sprite_StarBox");
			Assert.NotNull(WindowStack.Instance.GetWindow(WindowResId.ActivityRewardPanel));
			WindowStack.Instance.GetWindow(WindowResId.ActivityRewardPanel).Close();
			Deliver(new C2080_GC_TOWER_RESOURCE_INFO { star = 3 });
			Click(panel, "Sprite_StarBox");
			Until(() => GlobalData.TowerDataMng.StarBoxId == 1);
			Assert.NotNull(WindowStack.Instance.GetWindow(WindowResId.OpenTreasureChestsPanel));
			Assert.Equal("3", Text(panel, "Label_StarNum"));
			WindowStack.Instance.GetWindow(WindowResId.OpenTreasureChestsPanel).Close();
			panel.Close();
		}
		finally
		{
			Stop(server);
		}
	}

	// A chest floor's panel opens a chest; the reply updates the openings left and the chest window shows one
	// row for each reward: its icon, its name in the quality's colour and its count.
	[Fact]
	public void ChestPanelOpensAChestAndShowsTheRewards()
	{
		var server = Start(new[] { "on 20801009 20801010 level=3 price=30 total=3 left=1 rewardList[0].id=7 rewardList[0].count=2 rewardList[1].id=8 rewardList[1].count=4" });
		var items = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		items[7] = new ItemData { id = 7, quality = 3, __name = "axe" };
		try
		{
			TowerBoxPanel panel = OpenBox(3, 2);
			Assert.Equal("20", ((UILabel)panel.Find("Label_ZuanShi")).text);
			Click(panel, "Button_Open");
			Until(() => WindowStack.Instance.GetWindow(WindowResId.OpenTreasureChestsPanel) != null);
			Assert.Equal(1, GlobalData.TowerDataMng.GetBoxRewardInfo(3).left);
			Assert.Equal("30", ((UILabel)panel.Find("Label_ZuanShi")).text);
			var chest = WindowStack.Instance.GetWindow(WindowResId.OpenTreasureChestsPanel);
			Transform rows = ((UIGrid)chest.Find("Grid")).transform;
			Assert.Equal(2, rows.childCount);
			Assert.Equal("2", rows.GetChild(0).Find("LabelNum").GetComponent<UILabel>().text);
			Assert.Equal("[" + Assets.Scripts.utils.GameColorUtils.GetColorByQuality(3) + "]" + LSTransfer.Get("axe") + "[-]", rows.GetChild(0).Find("LabelName").GetComponent<UILabel>().text);
			Assert.Equal("7", rows.GetChild(0).Find("Good/7/Sprite_Icon").GetComponent<UISprite>().spriteName);
			Assert.Equal("4", rows.GetChild(1).Find("LabelNum").GetComponent<UILabel>().text);
			Assert.False(((UIButton)chest.Find("ButtonGoOn")).gameObject.activeSelf);
			chest.Close();
			panel.Close();
		}
		finally
		{
			items.Remove(7);
			Stop(server);
		}
	}

	// With chests left, "next floor" asks first; the accepted level-up moves the tower on and closes the panel.
	[Fact]
	public void NextFloorAfterConfirmLevelsUpAndClosesThePanel()
	{
		var server = Start(new[] { "on 20801015 20801018 level=3 nextLevel=4" });
		try
		{
			TowerBoxPanel panel = OpenBox(3, 1);
			Click(panel, "Button_Next");
			Click(ApplicationGlobal.alert, "Button_Ok");
			Until(() => GlobalData.TowerDataMng.CurLevel == 4);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.TowerBoxPanel));
		}
		finally
		{
			Stop(server);
		}
	}

	// A statue floor's buff bought with runes is marked exchanged; too few runes is refused, also for a buff
	// that the buff table lacks.
	[Fact]
	public void StatueBuffIsExchangedWithRunes()
	{
		var server = Start(new[] { "on 20801007 20801008 level=2 klasse=2" });
		try
		{
			Assert.NotNull(TowerModel.Instance);
			Deliver(new C2080_GC_TOWER_RESOURCE_INFO { rune = 10, energy = 1 });
			Deliver(new C2080_GC_TOWER_EXCHANGE_INFO { level = 2, exchangeKlasseList = new[] {
				new exchangeKlasseList { klasse = 1, cost = 50, type = 1, value = 999 }, new exchangeKlasseList { klasse = 2, cost = 5, type = 2, value = 4 } } });
			var panel = (TowerBuffPanel)WindowStack.Instance.OpenWindow(WindowResId.TowerBuffPanel);
			panel.SetTowerLevel(2);
			TowerBuffItem[] items = panel.GetComponentsInChildren<TowerBuffItem>();
			Click(items[0], "Button_DuiHuan");
			Assert.Equal(LS.Str("tower_tip_fushibuzu"), Text(ApplicationGlobal.tooltip, "ErrorMessage"));
			Click(items[1], "Button_DuiHuan");
			Until(() => items[1].Data.isbought == 1);
			Assert.False(((UIButton)items[1].Find("Button_DuiHuan")).gameObject.activeSelf);
			Assert.Equal(1, GlobalData.TowerDataMng.GetExchangeCountByLevel(2));
			panel.Close();
		}
		finally
		{
			Stop(server);
		}
	}

	// A refused reply leaves the data as it was and shows the error tip; a chest with none left is refused locally.
	[Fact]
	public void RefusedReplyAndEmptyChestChangeNothing()
	{
		var server = Start(new[] { "on 20801009 20801010 status=1 level=3 left=0" });
		try
		{
			TowerBoxPanel panel = OpenBox(3, 1);
			Click(panel, "Button_Open");
			Until(() => ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text == ErrorInfo.GetInfo(1));
			Assert.Equal(1, GlobalData.TowerDataMng.GetBoxRewardInfo(3).left);
			Deliver(new C2080_GC_TOWER_REWARD_INFO { level = 3, left = 0, price = 5 });
			Click(panel, "Button_Open");
			Assert.Equal(LS.Str("tower_tip_baoxianglingwan"), ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text);
			panel.Close();
		}
		finally
		{
			Stop(server);
		}
	}

	// The snapshot taken before a fight tells a new clear and a passed floor from the server's later state.
	[Fact]
	public void BattleSnapshotTellsNewClearAndPassedFloor()
	{
		var data = new TowerDataManager();
		var snapshot = data.BattlBackDate;
		Assert.False(snapshot.IsNewPassDungeon());
		data.GC_TOWER_SYSTEM(new C2080_GC_TOWER_SYSTEM { currentLevel = 3, levelClearedList = new levelClearedList[0] });
		snapshot.SetDungeon(3, 2);
		data.GC_TOWER_SYSTEM(new C2080_GC_TOWER_SYSTEM { currentLevel = 4, levelClearedList = new[] { new levelClearedList { level = 3, towerDungeonList = new[] { new towerDungeonList { difficulty = 2, cleared = 1 } } } } });
		Assert.True(snapshot.IsNewPassDungeon());
		Assert.True(snapshot.IsNewPassLevelFloor());
		snapshot.SetDungeon(3, 2);
		Assert.False(snapshot.IsNewPassDungeon());
		snapshot.Reset();
		Assert.False(snapshot.IsNewPassLevelFloor());
	}

	// The tower shop asks for its list; buying a goods with enough scraps goes to the server and the
	// reply marks it bought; too few scraps is refused.
	[Fact]
	public void TowerShopBuysAGoodsWithScraps()
	{
		var server = Start(new[] { "on 20801023 20801026", "on 20801013 20801016 status=0 id=6" });
		var shop = (Dictionary<int, object>)DATA.GetItemsByFilename("tower_shop");
		shop[6] = new Tower_shopData { id = 6, price = 10, buyCount = 1, outputId = 990012 };
		((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[501] = new ItemData { id = 501, quality = 2 };
		((Dictionary<int, object>)DATA.GetItemsByFilename("new_output"))[990012] = new New_outputData { id = 990012, output_item = "501:1:3:3" };
		GlobalData.OutputDataMng.InitData();
		try
		{
			Deliver(new C2080_GC_TOWER_SYSTEM { currentLevel = 2, scrap = 9, levelClearedList = new levelClearedList[0] });
			var panel = (TowerShopPanel)WindowStack.Instance.OpenWindow(WindowResId.TowerShopPanel);
			EngineLoop.Tick(0.02f);
			GameObject buy = panel.GetComponentsInChildren<TowerShopItem>().Single(i => i.IsThisItem(6)).transform.Find("LevelUpBtn").gameObject;
			UICamera.Click(buy);
			Assert.Equal(LS.Str("tower_tip_suipianbuzu"), Text(ApplicationGlobal.tooltip, "ErrorMessage"));
			Deliver(new C2080_GC_TOWER_RESOURCE_INFO { scrap = 10 });
			Assert.Equal("10", Text(panel, "LabelContribute"));
			UICamera.Click(buy);
			Until(() => GlobalData.TowerDataMng.GetBugCountById(6) == 1);
			Assert.False(buy.activeSelf);
			panel.Close();
		}
		finally
		{
			shop.Remove(6);
			Stop(server);
		}
	}

	// The shop counts purchases (an unknown goods starts at one); an exchange marks its buff bought.
	[Fact]
	public void ShopAndExchangeRepliesPatchTheLists()
	{
		var data = new TowerDataManager();
		data.GC_TOWER_SHOP_LIST(new C2080_GC_TOWER_SHOP_LIST { towershopList = new[] { new towerShopList { id = 1, bought = 2 } } });
		data.GC_TOWER_SHOP_BUY(new C2080_GC_TOWER_SHOP_BUY { id = 1 });
		data.GC_TOWER_SHOP_BUY(new C2080_GC_TOWER_SHOP_BUY { id = 9 });
		Assert.Equal(3, data.GetBugCountById(1));
		Assert.Equal(1, data.GetBugCountById(9));
		Assert.Equal(0, data.GetBugCountById(5));

		GlobalData.TowerDataMng.GC_TOWER_EXCHANGE_INFO(new C2080_GC_TOWER_EXCHANGE_INFO { level = 2, exchangeKlasseList = new[] { new exchangeKlasseList { klasse = 1 }, new exchangeKlasseList { klasse = 2 } } });
		GlobalData.TowerDataMng.GC_TOWER_EXCHANGE_RESULT(new C2080_GC_TOWER_EXCHANGE_RESULT { level = 2, klasse = 2 });
		Assert.Equal(1, GlobalData.TowerDataMng.GetExchangeCountByLevel(2));
		Assert.Equal(0, GlobalData.TowerDataMng.GetExchangeCountByLevel(99));
	}
}

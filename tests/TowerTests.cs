using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Net.Package;
using UnityEngine;
using Xunit;

[Collection("Engine")]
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
		NetService.Close();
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

	// Job 5: a chest floor's panel opens a chest; the reply updates the openings left and shows the rewards.
	[Fact]
	public void ChestPanelOpensAChestAndShowsTheRewards()
	{
		var server = Start(new[] { "on 20801009 20801010 level=5 price=30 total=3 left=1 rewardList[0].id=7 rewardList[0].count=2" });
		try
		{
			TowerBoxPanel panel = OpenBox(5, 2);
			Assert.Equal("20", ((UILabel)panel.Find("Label_ZuanShi")).text);
			Click(panel, "Button_Open");
			Until(() => WindowStack.Instance.GetWindow(WindowResId.OpenTreasureChestsPanel) != null);
			Assert.Equal(1, GlobalData.TowerDataMng.GetBoxRewardInfo(5).left);
			Assert.Equal("30", ((UILabel)panel.Find("Label_ZuanShi")).text);
			WindowStack.Instance.GetWindow(WindowResId.OpenTreasureChestsPanel).Close();
			panel.Close();
		}
		finally
		{
			Stop(server);
		}
	}

	// Job 4: with chests left, "next floor" asks first; the accepted level-up moves the tower on and closes the panel.
	[Fact]
	public void NextFloorAfterConfirmLevelsUpAndClosesThePanel()
	{
		var server = Start(new[] { "on 20801015 20801018 level=6 nextLevel=7" });
		try
		{
			TowerBoxPanel panel = OpenBox(6, 1);
			Click(panel, "Button_Next");
			Click(ApplicationGlobal.alert, "Button_Ok");
			Until(() => GlobalData.TowerDataMng.CurLevel == 7);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.TowerBoxPanel));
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
		var server = Start(new[] { "on 20801009 20801010 status=1 level=8 left=0" });
		try
		{
			TowerBoxPanel panel = OpenBox(8, 1);
			Click(panel, "Button_Open");
			Until(() => ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text == ErrorInfo.GetInfo(1));
			Assert.Equal(1, GlobalData.TowerDataMng.GetBoxRewardInfo(8).left);
			Deliver(new C2080_GC_TOWER_REWARD_INFO { level = 8, left = 0, price = 5 });
			Click(panel, "Button_Open");
			Assert.Equal(LS.Str("tower_tip_baoxianglingwan"), ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text);
			panel.Close();
		}
		finally
		{
			Stop(server);
		}
	}

	// Job 9: the snapshot taken before a fight tells a new clear and a passed floor from the server's later state.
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

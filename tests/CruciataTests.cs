using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Net.Package;
using UnityEngine;
using Xunit;

// War-god stages, big sail and the sweep result's repeat.
[Collection("Engine")]
[RestoresTables]
public class CruciataTests
{
	static string Tip() => ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text;

	static string Text(Transform row, string label) => row.Find(label).GetComponent<UILabel>().text;

	// The big sail screen from the start, the server answering its channel request with these channels.
	static void BigSail(string channels, string[] script, Action<GameServer, WindowBase, Transform> play)
	{
		GlobalData.BigSailVO = new Civil.Data.BigSail.BigSailVO();
		GameSession.Run(new List<string>(script) { "on 20511001 20511002 " + channels }.ToArray(), server =>
		{
			var panel = WindowStack.Instance.OpenWindow(WindowResId.BigSailPanel);
			Transform rows = ((UIGrid)panel.Find("Grid")).transform;
			GameSession.TickUntil(() => rows.childCount > 0);
			try { play(server, panel, rows); }
			finally { panel.Close(); }
		});
	}

	static T Sent<T>(ConcurrentQueue<byte[]> frames, short command) where T : ProtocolBase, new()
	{
		var msg = new T();
		msg.Read(new ReadNetPacket(frames.Last(f => BitConverter.ToInt16(f, 2) == command)));
		return msg;
	}

	// The big sail screen asks for the channels and lists them (id, score, the sweep of a captured
	// one) under the attempts left; the buy button buys attempts, whose reply tips and updates the count.
	[Fact]
	public void BigSailListsTheChannelsAndBuysAttempts()
	{
		LS.Init();
		BigSail("channelDunList[0].dunModelId=4 channelDunList[0].dunState=1 channelDunList[1].dunModelId=3 channelDunList[1].dunState=2 channelDunList[1].integral=40",
			new[] { "on 20511001 20511012 fightTimes=4 limitFightTimes=5 buyTimes=1 limitSweepIntegral=90",
				"on 20511010 20511011", "on 20511010 20511012 fightTimes=5 limitFightTimes=5 buyTimes=2 limitSweepIntegral=90" }, (server, panel, rows) =>
		{
			GameSession.TickUntil(() => rows.childCount == 2 && ((UILabel)panel.Find("LabelCount")).text == "4/5");
			Assert.Equal(new[] { "3", "40" }, new[] { Text(rows.GetChild(0), "LabelName"), Text(rows.GetChild(0), "LabelScore") });
			Assert.True(rows.GetChild(0).Find("Button_Sweep").gameObject.activeSelf);
			Assert.False(rows.GetChild(1).Find("Button_Sweep").gameObject.activeSelf);
			Assert.True(rows.GetChild(1).Find("Button_Fight").gameObject.activeSelf);
			TowerTests.Click(panel, "Button_Buy");
			GameSession.TickUntil(() => ((UILabel)panel.Find("LabelCount")).text == "5/5");
			Assert.Equal(LS.Str("bigsail_goumaicg"), Tip());
			Assert.Equal(new[] { 2, 90 }, new[] { GlobalData.BigSailVO.curBuyCount, GlobalData.BigSailVO.MaxConquer });
		});
	}

	// A channel's fight goes through the lineup, whose start sends it; a won fight scores its channel and the
	// finish opens the next, which the list shows; a lost one scores nothing; a refused fight shows the error.
	[Fact]
	public void ChannelFightGoesThroughTheLineupAndScores()
	{
		BigSail("channelDunList[0].dunModelId=3 channelDunList[0].dunState=1", new[] { "on 20511003 20511004", "on 20511003 20511005 dunModelId=4",
			"on 20511003 20511006 dunModelId=3 fightResult=1 integral=25" }, (server, panel, rows) =>
		{
			var frames = new ConcurrentQueue<byte[]>();
			server.Received += frames.Enqueue;
			UICamera.Click(rows.GetChild(0).Find("Button_Fight").gameObject);
			Assert.NotNull(WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel));
			Assert.Equal(BattleType.Channel, GameCommonValue.Battle);
			Assert.Equal(3, GlobalData.BigSailVO.selectFortId);
			GlobalData.StartFightFun();
			GameSession.TickUntil(() => GlobalData.BigSailVO.GotFightResult && rows.childCount == 2);
			WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel).Close();
			Assert.Equal(3, Sent<C2051_CG_CHANNEL_FIGHT_1003>(frames, 1003).dunModelId);
			Assert.True(GlobalData.BigSailVO.enterFight);
			Assert.Equal("25", Text(rows.GetChild(0), "LabelScore"));
			Assert.True(rows.GetChild(0).Find("Button_Sweep").gameObject.activeSelf);
			Assert.False(GlobalData.BigSailVO.isPass(4));
			TowerTests.Deliver(new C2051_GC_CHANNEL_FIGHT_RESULT { dunModelId = 4, fightResult = 0, integral = 9 });
			Assert.False(GlobalData.BigSailVO.isPass(4));
			Assert.Equal(0, GlobalData.BigSailVO.fightResult.state);
			GlobalData.BigSailVO.enterFight = false;
			TowerTests.Deliver(new C2051_GC_CHANNEL_FIGHT { status = 3 });
			Assert.Equal(ErrorInfo.GetInfo(3), Tip());
			Assert.False(GlobalData.BigSailVO.enterFight);
		});
	}

	static SweepResultPanel ShownResult()
	{
		SweepResultPanel panel = null;
		TowerTests.Until(() => (panel = WindowStack.Instance.GetWindow(WindowResId.SweepResultPanel) as SweepResultPanel) != null
			&& ((UIButton)panel.Find("Button_Certain")).gameObject.activeSelf);
		EngineLoop.Tick(1.5f);
		return panel;
	}

	// A captured channel's sweep shows one row for each run; "once again" sweeps the same
	// channel or fort again.
	[Fact]
	public void SweepResultShowsTheRunsAndSweepsAgain()
	{
		LS.Init();
		var items = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		items[900102] = new ItemData { id = 900102 };
		GlobalData.CitySystemVo.SweepDictionary.Clear();
		var frames = new ConcurrentQueue<byte[]>();
		try
		{
			BigSail("channelDunList[0].dunModelId=6 channelDunList[0].dunState=2", new[] { "on 20511007 20511009 sweepList[0].rewardList[0].type=1 sweepList[0].rewardList[0].id=900102 sweepList[0].rewardList[0].count=50" }, (server, sail, rows) =>
			{
				server.Received += frames.Enqueue;
				UICamera.Click(rows.GetChild(0).Find("Button_Sweep").gameObject);
				SweepResultPanel panel = ShownResult();
				Assert.Single(GlobalData.CitySystemVo.SweepDictionary);
				Assert.Equal("+50", panel.GetComponentInChildren<CitySweepAwardItemControl>().transform.Find("Sprite_Times/ExpContainer/Label_Gold").GetComponent<UILabel>().text);
				Assert.False(((UIButton)panel.Find("Button_Ten_Again")).gameObject.activeSelf);
				TowerTests.Click(panel, "Button_Once_Again");
				panel.Close();
				ShownResult().Close();
				GlobalData.CruciataVO.selectFortId = 12;
				panel = (SweepResultPanel)WindowStack.Instance.OpenWindow(WindowResId.SweepResultPanel);
				panel.Show(1);
				TowerTests.Click(ShownResult(), "Button_Once_Again");
				panel.Close();
				GameSession.TickUntil(() => frames.Count(f => BitConverter.ToInt16(f, 2) == 1007) == 2 && frames.Any(f => BitConverter.ToInt16(f, 2) == 1008));
			});
		}
		finally
		{
			items.Remove(900102);
		}
		var again = Sent<C2051_CG_CHANNEL_SWEEP_1007>(frames, 1007);
		Assert.Equal(6, again.dunModelId);
		Assert.Equal(1, again.times);
		Assert.Equal(12, Sent<C2019_CG_SWEEP_1008>(frames, 1008).fortId);
	}

	// The war-god screen from the start, the server answering its top info with these values; stages 41 (layer 2)
	// and 42 (layer 1) in the table.
	static void WarGod(string info, string[] script, Action<GameServer, WindowBase> play)
	{
		var stages = (Dictionary<int, object>)DATA.GetItemsByFilename("war_god_dungeon");
		stages[41] = new War_god_dungeonData { id = 41, layers = 2, name = "s41" };
		stages[42] = new War_god_dungeonData { id = 42, layers = 1, name = "s42" };
		((Dictionary<int, object>)DATA.GetItemsByFilename("war_god_buy_dun_count_limit"))[0] = new War_god_buy_dun_count_limitData { id = 0, count = 2 };
		GlobalData.VipMng.CurrentVipLevel = 0;
		try
		{
			GameSession.Run(new List<string>(script) { "on 20681001 20681002 " + info }.ToArray(), server =>
			{
				var panel = WindowStack.Instance.OpenWindow(WindowResId.CruciataShadowPanel);
				GameSession.TickUntil(() => Stage(panel, 42) != null);
				try { play(server, panel); }
				finally { panel.Close(); }
			});
		}
		finally
		{
			stages.Remove(41);
			stages.Remove(42);
		}
	}

	// The shown item of a stage (the list draws its rows again on each reply).
	static UICruciataShadowItem Stage(WindowBase panel, int id)
	{
		return ((UIGrid)panel.Find("Grid")).GetComponentsInChildren<UICruciataShadowItem>().FirstOrDefault(i => (i.data as CruciataGodFuBenVO)?.dungeonId == id);
	}

	static void Press(WindowBase panel, int stage, string path) => UICamera.Click(Stage(panel, stage).transform.Find(path).gameObject);

	static void Debounce() => UnityEngine.Object.DestroyImmediate(SingletonMono<GameBehaviourUtils>.Instance.gameObject);

	// The war-god screen lists the stages under the tokens left; a stage's challenge goes through the lineup,
	// whose start sends the fight; "+" buys an attempt at the layer's price once confirmed; the sweep (three stars), the
	// box and the help (fewer stars) send their requests; each reply redraws the stage: attempts, tokens, boxes, the
	// help's countdown.
	[Fact]
	public void AStagesButtonsChallengeBuySweepSeekHelpAndOpenTheBox()
	{
		var strings = (Dictionary<int, object>)DATA.GetItemsByFilename("localization");
		strings[-9] = new LocalizationData { id = -9, name = "wargod_09", content = "{0}" };
		LS.Init();
		var prices = (Dictionary<int, object>)DATA.GetItemsByFilename("war_god_buy_dun_pri");
		prices[1] = new War_god_buy_dun_priData { id = 1, layers = 2, diamond = 10 };
		prices[2] = new War_god_buy_dun_priData { id = 2, layers = 2, diamond = 30 };
		string stage41 = "dungeonList[0].dungeonId=41 dungeonList[0].star=3 ";
		var frames = new ConcurrentQueue<byte[]>();
		try
		{
			WarGod("tokenCount=2 " + stage41 + "dungeonList[0].leftCount=1 dungeonList[0].buyCount=1 dungeonList[0].boxCount=1 dungeonList[1].dungeonId=42 dungeonList[1].star=1 dungeonList[1].leftCount=1", new[] {
				"on 20681009 20681010",
				"on 20681007 20681008 " + stage41 + "dungeonList[0].leftCount=2 dungeonList[0].buyCount=2 dungeonList[0].boxCount=1",
				"on 20681011 20681012 tokenCount=1 " + stage41 + "dungeonList[0].leftCount=1 dungeonList[0].buyCount=2 dungeonList[0].boxCount=2",
				"on 20681015 20681016 " + stage41 + "dungeonList[0].leftCount=1 dungeonList[0].buyCount=2",
				"on 20681013 20681014 seekHelpCount=1 dungeonList[0].dungeonId=42 dungeonList[0].star=1 dungeonList[0].leftCount=1 dungeonList[0].seekHelpEndTime=" + (TimeManager.Instance.ServerTimeNow + 600000) }, (server, panel) =>
			{
				server.Received += frames.Enqueue;
				Assert.Equal("2", ((UILabel)panel.Find("LabelToken")).text);
				Debounce();
				Press(panel, 41, "Normal/BtnBattle");
				Assert.Equal(BattleType.CruciataShaowWar, GameCommonValue.Battle);
				WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel).Close();
				GlobalData.StartFightFun();
				Press(panel, 41, "Normal/BtnAdd");
				Assert.Equal("30", ((UILabel)ApplicationGlobal.alert.Alert.Find("Label_Msg")).text);
				TowerTests.Click(ApplicationGlobal.alert, "Button_Ok");
				GameSession.TickUntil(() => Stage(panel, 41)?.transform.Find("Normal/LabelNum").GetComponent<UILabel>().text.EndsWith("2") == true);
				Press(panel, 41, "Normal/BtnWipe");
				GameSession.TickUntil(() => ((UILabel)panel.Find("LabelToken")).text == "1" && Stage(panel, 41)?.transform.Find("Normal/LabelBoxCount").GetComponent<UILabel>().text == "2");
				Press(Stage(panel, 41).GetComponentInChildren<Animator>(), "Sprite");
				GameSession.TickUntil(() => Stage(panel, 41)?.transform.Find("Normal/LabelBoxCount").gameObject.activeSelf == false);
				Press(panel, 42, "Normal/BtnHelp");
				GameSession.TickUntil(() => Stage(panel, 42)?.transform.Find("Normal/BtnBattle").GetComponent<UIButton>().isEnabled == false);
				EngineLoop.Tick(1.1f);
				Assert.StartsWith(LS.Str("wargod_20"), Stage(panel, 42).transform.Find("Normal/LabelName").GetComponent<UILabel>().text);
			});
		}
		finally
		{
			prices.Clear();
			strings.Remove(-9);
			LS.Init();
		}
		Assert.Equal(41, Sent<C2068_CG_WAR_GOD_FIGHT_1009>(frames, 1009).dungeonId);
		Assert.Equal(41, Sent<C2068_CG_WAR_GOD_BUY_DUNGEON_1007>(frames, 1007).dungeonId);
		Assert.Equal(41, Sent<C2068_CG_WAR_GOD_SWEEP_1011>(frames, 1011).dungeonId);
		Assert.Equal(41, Sent<C2068_CG_WAR_GOD_GET_DUNGEON_BOX_1015>(frames, 1015).dungeonId);
		Assert.Equal(42, Sent<C2068_CG_WAR_GOD_SEEK_HELP_1013>(frames, 1013).dungeonId);
	}

	static void Press(Component item, string path) => UICamera.Click(item.transform.Find(path).gameObject);

	// With no tokens the challenge opens the token shop: recharge, the token item and a row for each shipped token pack,
	// which costs the next purchases' prices summed (the table's last price past its end); a pack's buy sends its id and
	// the reply sets the tokens. With the day's purchases used up "+" offers none. The token's icon shows its tooltip:
	// its icon and where it comes from.
	[Fact]
	public void NoTokensOpenTheShopWhosePackIsBought()
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[110091] = new ItemData { id = 110091, icon = 7, __info = "src" };
		int pack = 0;
		try
		{
			WarGod("tokenCount=0 tokenBuyCount=1 dungeonList[0].dungeonId=41 dungeonList[0].leftCount=1 dungeonList[0].buyCount=2", new[] { "on 20681003 20681004 tokenCount=3 tokenBuyCount=4" }, (server, panel) =>
			{
				server.Received += frame => { if (BitConverter.ToInt16(frame, 2) == 1003) pack = BitConverter.ToInt32(frame, 4); };
				TowerTests.Deliver(new C2001_GC_UPDATE_DIAMOND { diamond = 100 });
				Debounce();
				Press(panel, 41, "Normal/BtnBattle");
				Assert.Null(WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel));
				Transform shop = ((UIGrid)panel.Find("Shop/ShopGrid")).transform;
				UICruciataShadowPriceItem row = null;
				GameSession.TickUntil(() => (row = shop.GetComponentsInChildren<UICruciataShadowPriceItem>().FirstOrDefault(r => (r.data as CruciataPriceVO)?.index == 3)) != null);
				Assert.Equal(4, shop.childCount);
				Assert.Equal("80", row.transform.Find("LabelShow").GetComponent<UILabel>().text);
				Assert.Equal("x3", row.transform.Find("Type2/LabelNum").GetComponent<UILabel>().text);
				Press(row, "Button_Go");
				GameSession.TickUntil(() => ((UILabel)panel.Find("LabelToken")).text == "3" && Stage(panel, 41) != null);
				Assert.Equal(1, pack);

				ApplicationGlobal.alert.Alert.gameObject.SetActive(false);
				Press(panel, 41, "Normal/BtnAdd");
				Assert.False(ApplicationGlobal.alert.Alert.gameObject.activeSelf);

				TowerTests.Click(panel, "SpriteToken");
				var tip = panel.GetComponentInChildren<CruciataShadowTooltip>();
				Assert.Equal("src", ((UILabel)tip.Find("LabelShow2")).text);
				Assert.Equal("7", tip.transform.Find("CommonItem/Sprite_Icon").GetComponent<UISprite>().spriteName);
			});
		}
		finally
		{
			TowerTests.Deliver(new C2001_GC_UPDATE_DIAMOND { diamond = 0 });
		}
	}

	// The token's tooltip counts the tokens in the bag (a bag item's id is not its model).
	[Fact]
	public void TokenTooltipCountsTheOwnedTokens()
	{
		WarGod("tokenCount=1 dungeonList[0].dungeonId=42 dungeonList[0].leftCount=1", new[] { "push 20231002 backpackList[0].itemId=5 backpackList[0].itemModelId=110091 backpackList[0].numb=4" }, (server, panel) =>
		{
			GameSession.TickUntil(() => GlobalData.ItemDataMng.items.Count == 1);
			TowerTests.Click(panel, "SpriteToken");
			Assert.EndsWith("：4", ((UILabel)panel.GetComponentInChildren<CruciataShadowTooltip>().Find("LabelNum")).text);
		});
		GlobalData.ItemDataMng.items.Clear();
	}
}

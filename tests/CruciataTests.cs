using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Net.Package;
using UnityEngine;
using Xunit;

// War-god stages (issue 20 jobs 3-9), big sail (jobs 10-13) and the sweep result's repeat (issue 11 job 6).
[Collection("Engine")]
public class CruciataTests
{
	// BigSailModel is internal to the game: the start reaches it by name too (GameStart.InitModel).
	static void Sail(string method, params object[] args)
	{
		Type model = typeof(GlobalData).Assembly.GetType("BigSailModel");
		model.GetMethod(method).Invoke(model.GetField("Instance").GetValue(null), args);
	}

	static string Tip() => ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text;

	// Runs the request against the scripted server until done; returns the request frames it received.
	static ConcurrentQueue<byte[]> Run(string[] script, Action request, Func<bool> done)
	{
		var frames = new ConcurrentQueue<byte[]>();
		var server = TowerTests.Start(script);
		server.Received += frames.Enqueue;
		try
		{
			Sail("Init");
			request();
			TowerTests.Until(done);
		}
		finally
		{
			TowerTests.Stop(server);
		}
		return frames;
	}

	static T Sent<T>(ConcurrentQueue<byte[]> frames, short command) where T : ProtocolBase, new()
	{
		var msg = new T();
		msg.Read(new ReadNetPacket(frames.Last(f => BitConverter.ToInt16(f, 2) == command)));
		return msg;
	}

	// Jobs 10 and 13: the channel list fills the cities; a bought attempt tips and its count push updates the counters.
	[Fact]
	public void ChannelListAndBoughtAttemptsFillTheBigSailState()
	{
		LS.Init();
		GlobalData.BigSailVO = new Civil.Data.BigSail.BigSailVO();
		Run(new[] { "on 20511001 20511002 channelDunList[0].dunModelId=3 channelDunList[0].dunState=2 channelDunList[0].integral=40" },
			() => Sail("CG_CHANNEL"), () => GlobalData.BigSailVO.cities.Count == 1);
		Assert.True(GlobalData.BigSailVO.isPass(3));
		Assert.Equal(40, GlobalData.BigSailVO.cities[3].integral);
		Run(new[] { "on 20511010 20511011", "on 20511010 20511012 fightTimes=4 limitFightTimes=5 buyTimes=1 limitSweepIntegral=90" },
			() => Sail("CG_CHANNEL_BUY"), () => GlobalData.BigSailVO.GotCountInfo);
		Assert.Equal(LS.Str("bigsail_goumaicg"), Tip());
		Assert.Equal(new[] { 4, 5, 1, 90 }, new[] { GlobalData.BigSailVO.leftCount, GlobalData.BigSailVO.maxCount, GlobalData.BigSailVO.curBuyCount, GlobalData.BigSailVO.MaxConquer });
	}

	// Job 11: a won fight scores its city and the finish opens the next; a lost one scores nothing.
	[Fact]
	public void WonChannelFightScoresAndOpensTheNextCity()
	{
		GlobalData.BigSailVO = new Civil.Data.BigSail.BigSailVO();
		Run(new[] { "on 20511003 20511004", "on 20511003 20511005 dunModelId=4", "on 20511003 20511006 dunModelId=3 fightResult=1 integral=25" },
			() => Sail("CG_CHANNEL_FIGHT", 3), () => GlobalData.BigSailVO.GotFightResult);
		Assert.True(GlobalData.BigSailVO.enterFight);
		Assert.True(GlobalData.BigSailVO.isPass(3));
		Assert.False(GlobalData.BigSailVO.isPass(4));
		Assert.Equal(25, GlobalData.BigSailVO.fightResult.score);
		Run(new[] { "on 20511003 20511006 dunModelId=4 fightResult=0 integral=9" },
			() => Sail("CG_CHANNEL_FIGHT", 4), () => GlobalData.BigSailVO.GotFightResult);
		Assert.False(GlobalData.BigSailVO.isPass(4));
		Assert.Equal(0, GlobalData.BigSailVO.fightResult.state);
	}

	// A refused fight shows the server's error and starts no fight.
	[Fact]
	public void RefusedChannelFightShowsTheError()
	{
		GlobalData.BigSailVO = new Civil.Data.BigSail.BigSailVO();
		Run(new[] { "on 20511003 20511004 status=3" }, () => Sail("CG_CHANNEL_FIGHT", 3), () => Tip() == ErrorInfo.GetInfo(3));
		Assert.False(GlobalData.BigSailVO.enterFight);
	}

	static SweepResultPanel ShownResult()
	{
		SweepResultPanel panel = null;
		TowerTests.Until(() => (panel = WindowStack.Instance.GetWindow(WindowResId.SweepResultPanel) as SweepResultPanel) != null
			&& ((UIButton)panel.Find("Button_Certain")).gameObject.activeSelf);
		EngineLoop.Tick(1.5f);
		return panel;
	}

	// Job 12 and issue 11 job 6: the sweep's runs show one row each; "once again" sweeps the same city or fort again.
	[Fact]
	public void SweepResultShowsTheRunsAndSweepsAgain()
	{
		LS.Init();
		var items = (Dictionary<int, object>)DATA.GetItemsByFilename("item");
		items[900102] = new ItemData { id = 900102 };
		GlobalData.CitySystemVo.SweepDictionary.Clear();
		var frames = Run(new[] { "on 20511007 20511009 sweepList[0].rewardList[0].type=1 sweepList[0].rewardList[0].id=900102 sweepList[0].rewardList[0].count=50" },
			() => Sail("CG_CHANNEL_SWEEP", 6, 1), () => GlobalData.CitySystemVo.SweepDictionary.Count == 1);
		var server = TowerTests.Start(new string[0]);
		server.Received += frames.Enqueue;
		try
		{
			SweepResultPanel panel = ShownResult();
			Assert.Equal("+50", panel.GetComponentInChildren<CitySweepAwardItemControl>().transform.Find("Sprite_Times/ExpContainer/Label_Gold").GetComponent<UILabel>().text);
			Assert.False(((UIButton)panel.Find("Button_Ten_Again")).gameObject.activeSelf);
			TowerTests.Click(panel, "Button_Once_Again");
			panel.Close();
			GlobalData.CruciataVO.selectFortId = 12;
			panel = (SweepResultPanel)WindowStack.Instance.OpenWindow(WindowResId.SweepResultPanel);
			panel.Show(1);
			TowerTests.Click(ShownResult(), "Button_Once_Again");
			panel.Close();
			TowerTests.Until(() => frames.Count(f => BitConverter.ToInt16(f, 2) == 1007) == 2 && frames.Any(f => BitConverter.ToInt16(f, 2) == 1008));
		}
		finally
		{
			TowerTests.Stop(server);
			items.Remove(900102);
		}
		var again = Sent<C2051_CG_CHANNEL_SWEEP_1007>(frames, 1007);
		Assert.Equal(6, again.dunModelId);
		Assert.Equal(1, again.times);
		Assert.Equal(12, Sent<C2019_CG_SWEEP_1008>(frames, 1008).fortId);
	}

	static T Widget<T>(string view) where T : Component
	{
		GameObject go = ResourceLoader.Instantiate(view);
		T widget = go.AddComponent<T>();
		EngineLoop.Tick(0.02f);
		return widget;
	}

	static void Press(Component item, string path) => UICamera.Click(item.transform.Find(path).gameObject);

	// Jobs 3-7: a war-god stage's buttons: challenge asks for the team, "+" buys an attempt at the layer's price
	// once confirmed, sweep (three stars), help (fewer) and the box send their requests; help shows its countdown.
	[Fact]
	public void AStagesButtonsChallengeBuySweepSeekHelpAndOpenTheBox()
	{
		var strings = (Dictionary<int, object>)DATA.GetItemsByFilename("localization");
		strings[-9] = new LocalizationData { id = -9, name = "wargod_09", content = "{0}" };
		LS.Init();
		((Dictionary<int, object>)DATA.GetItemsByFilename("war_god_buy_dun_count_limit"))[0] = new War_god_buy_dun_count_limitData { id = 0, count = 2 };
		var prices = (Dictionary<int, object>)DATA.GetItemsByFilename("war_god_buy_dun_pri");
		prices[1] = new War_god_buy_dun_priData { id = 1, layers = 2, diamond = 10 };
		prices[2] = new War_god_buy_dun_priData { id = 2, layers = 2, diamond = 30 };
		GlobalData.CruciataGodDataMng.BaseData = new C2068_GC_GET_WAR_TOP_INFO { tokenCount = 2 };
		GlobalData.VipMng.CurrentVipLevel = 0;
		var stage = new CruciataGodFuBenVO { dungeonId = 41, layers = 2, name = "s", isLock = true, curStar = 3, leftCount = 1, buyCount = 1, boxCount = 1 };
		var frames = new ConcurrentQueue<byte[]>();
		var server = TowerTests.Start(new string[0]);
		server.Received += frames.Enqueue;
		try
		{
			var item = Widget<UICruciataShadowItem>("UI/CruciataShadow/CruciataShadowItem");
			var events = new List<string>();
			item.eventHandler = (name, data) => events.Add(name);
			item.data = stage;
			Press(item, "Normal/BtnBattle");
			Assert.Equal(CruciataShadowEvent.ShowTeamUI.ToString(), events.Single());
			Press(item, "Normal/BtnAdd");
			Assert.Equal("30", ((UILabel)ApplicationGlobal.alert.Alert.Find("Label_Msg")).text);
			TowerTests.Click(ApplicationGlobal.alert, "Button_Ok");
			Press(item, "Normal/BtnWipe");
			Press(item.GetComponentInChildren<Animator>(), "Sprite");
			stage.curStar = 1;
			item.data = stage;
			Press(item, "Normal/BtnHelp");
			TowerTests.Until(() => new short[] { 1007, 1011, 1013, 1015 }.All(c => frames.Any(f => BitConverter.ToInt16(f, 2) == c)));
			Assert.Equal(41, Sent<C2068_CG_WAR_GOD_BUY_DUNGEON_1007>(frames, 1007).dungeonId);
			stage.seekHelpEndTime = TimeManager.Instance.ServerTimeNow + 60000;
			item.data = stage;
			Assert.False(item.transform.Find("Normal/BtnBattle").GetComponent<UIButton>().isEnabled);
			EngineLoop.Tick(1.1f);
			Assert.StartsWith(LS.Str("wargod_20"), item.transform.Find("Normal/LabelName").GetComponent<UILabel>().text);
			UnityEngine.Object.Destroy(item.gameObject);
		}
		finally
		{
			TowerTests.Stop(server);
			prices.Clear();
			strings.Remove(-9);
			LS.Init();
		}
	}

	// With no tokens the challenge opens the token shop instead; with the day's purchases used up "+" offers none (VIP tip).
	[Fact]
	public void NoTokensOpenTheShopAndUsedUpPurchasesOfferNone()
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("war_god_buy_dun_count_limit"))[0] = new War_god_buy_dun_count_limitData { id = 0, count = 2 };
		GlobalData.CruciataGodDataMng.BaseData = new C2068_GC_GET_WAR_TOP_INFO { tokenCount = 0 };
		GlobalData.VipMng.CurrentVipLevel = 0;
		TowerTests.Stop(TowerTests.Start(new string[0]));
		var item = Widget<UICruciataShadowItem>("UI/CruciataShadow/CruciataShadowItem");
		var events = new List<string>();
		item.eventHandler = (name, data) => events.Add(name);
		item.data = new CruciataGodFuBenVO { dungeonId = 41, layers = 1, name = "s", isLock = true, leftCount = 1, buyCount = 2 };
		Press(item, "Normal/BtnBattle");
		Assert.Equal(CruciataShadowEvent.ShowShopUI.ToString(), events.Single());
		ApplicationGlobal.alert.Alert.gameObject.SetActive(false);
		Press(item, "Normal/BtnAdd");
		Assert.False(ApplicationGlobal.alert.Alert.gameObject.activeSelf);
		UnityEngine.Object.Destroy(item.gameObject);
	}

	// Job 8: a token pack row costs the next purchases' prices summed (the table's last price past its end); its
	// button asks the screen to buy it.
	[Fact]
	public void ATokenPackCostsTheNextPurchasesAndAsksToBuy()
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("war_god_buy_token_count"))[1] = new War_god_buy_token_countData { id = 1, count = 3 };
		var prices = (Dictionary<int, object>)DATA.GetItemsByFilename("war_god_buy_token_pri");
		prices[1] = new War_god_buy_token_priData { id = 1, diamond = 10 };
		prices[2] = new War_god_buy_token_priData { id = 2, diamond = 20 };
		GlobalData.CruciataGodDataMng.BaseData = new C2068_GC_GET_WAR_TOP_INFO { tokenBuyCount = 1 };
		TowerTests.Stop(TowerTests.Start(new string[0]));
		var row = Widget<UICruciataShadowPriceItem>("UI/CruciataShadow/CruciataShadowPriceItem");
		object asked = null;
		row.eventHandler = (name, data) => asked = data;
		var pack = new CruciataPriceVO { index = 3 };
		row.data = pack;
		prices.Clear();
		Assert.Equal("60", row.transform.Find("LabelShow").GetComponent<UILabel>().text);
		Assert.Equal("x3", row.transform.Find("Type2/LabelNum").GetComponent<UILabel>().text);
		Press(row, "Button_Go");
		Assert.Same(pack, asked);
		UnityEngine.Object.Destroy(row.gameObject);
	}

	// Job 9: the item tooltip shows the item's name, what it does (one line per '@') and where it comes from.
	[Fact]
	public void TheItemTooltipShowsUseAndSource()
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[9001] = new ItemData { id = 9001, icon = 7 };
		TowerTests.Stop(TowerTests.Start(new string[0]));
		var tip = ResourceLoader.Instantiate("UI/CruciataShadow/CruciataShadowTooltip").AddComponent<CruciataShadowTooltip>();
		tip.Initialize();
		tip.Show(new ItemVo(9001) { equipDesc = "a@b", info = "src" });
		Assert.Equal("a\nb", ((UILabel)tip.Find("LabelShow1")).text);
		Assert.Equal("src", ((UILabel)tip.Find("LabelShow2")).text);
		Assert.Equal("7", tip.transform.Find("CommonItem/Sprite_Icon").GetComponent<UISprite>().spriteName);
		UnityEngine.Object.Destroy(tip.gameObject);
	}
}

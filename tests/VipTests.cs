using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("Engine")]
[RestoresTables]
public class VipTests
{
	static string Tip()
	{
		return ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text;
	}

	// A fresh click debounce (GameBehaviourUtils.CheckBtnIsClick counts real time across tests).
	static void Debounce()
	{
		Object.DestroyImmediate(SingletonMono<GameBehaviourUtils>.Instance.gameObject);
	}

	// The player's diamonds, as the server's diamond message sets them.
	static void Player(int diamond)
	{
		TowerTests.Deliver(new C2001_GC_UPDATE_DIAMOND { diamond = diamond });
		GlobalData.VipMng.CurrentVipLevel = 0;
	}

	// The day's ration purchases come from the server at the start; buying asks at the day's next price, and on "ok"
	// sends the purchase, whose reply sets the rations and the purchases left; short of diamonds the same "ok" asks to
	// recharge instead and opens the shop; a refused purchase only tips.
	[Fact]
	public void RationBuyAsksThenSendsOrOffersTheShop()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("ration_buy");
		rows[904] = new Ration_buyData { id = 904, count = 4, diamond = 20, ration = 60 };
		try
		{
			GameSession.Run(new[] { "push 20010127 ration=20 buyTimes=10 leftBuyTimes=7", "on 20010126 20010127 ration=80 buyTimes=10 leftBuyTimes=6" }, () =>
			{
				GameSession.TickUntil(() => GlobalData.PlayerVo.RemainingPurchaseFatigueTime == 7);
				Player(100);
				ConsumeUtil.CheckRationAndTipBuy();
				Assert.Equal(string.Format(LS.Str("strength_buy_hint"), 20, 60), ((UILabel)ApplicationGlobal.alert.Find("Label_Msg")).text);
				TowerTests.Click(ApplicationGlobal.alert, "Button_Ok");
				GameSession.TickUntil(() => GlobalData.PlayerVo.RemainingPurchaseFatigueTime == 6);
				Assert.Equal(80, GlobalData.PlayerVo.CurrPower);

				Player(5);
				GameCommonValue.OpenRecharge = true;
				Assert.False(ConsumeUtil.CheckDiamondAndTipRecharge(20));
				TowerTests.Click(ApplicationGlobal.alert, "Button_Ok");
				WindowBase shop = WindowStack.Instance.GetWindow(WindowResId.ShopPanel);
				Assert.NotNull(shop);
				shop.Close();
				Assert.True(ConsumeUtil.CheckDiamondAndTipRecharge(5));

				TowerTests.Deliver(new C2001_GC_BUY_RATIONS { status = 2 });
				Assert.Equal(ErrorInfo.GetInfo(2), Tip());
				Assert.Equal(6, GlobalData.PlayerVo.RemainingPurchaseFatigueTime);
			});
		}
		finally
		{
			rows.Remove(904);
		}
	}

	// With recharge switched off the shop stays shut; with no purchase left the VIP tip names the next level.
	// The VIP limits are filled by hand: loading them at the start (VipBuyData.Initialize) is the data issue's.
	[Fact]
	public void ClosedRechargeAndUsedUpRationsOnlyTip()
	{
		GameSession.Run(new[] { "push 20010127 ration=20 buyTimes=10 leftBuyTimes=0" }, () =>
		{
			GameSession.TickUntil(() => GlobalData.PlayerVo.RemainingPurchaseFatigueTime == 0 && GlobalData.PlayerVo.CurrPower == 20);
			Player(0);
			GameCommonValue.OpenRecharge = false;
			ConsumeUtil.CheckDiamondAndTipRecharge(1);
			TowerTests.Click(ApplicationGlobal.alert, "Button_Ok");
			GameCommonValue.OpenRecharge = true;
			Assert.Equal(LS.Str("vip_recharge_function_not_open"), Tip());
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.ShopPanel));

			VipBuyData.rationDic.Clear();
			VipBuyData.rationDic[0] = 2;
			VipBuyData.rationDic[1] = 2;
			VipBuyData.rationDic[2] = 5;
			ConsumeUtil.CheckRationAndTipBuy();
			Assert.Equal(LS.Str("yiji_cishuyongwan") + " VIP2 +3", Tip());
		});
	}

	// The next VIP level that allows more purchases and how many more, from the shipped rows (one more
	// every five levels); the top level keeps its own limit; an unknown kind gives nothing.
	[Fact]
	public void NextVipLevelForMorePurchases()
	{
		GlobalData.VipMng.CurrentVipLevel = 1;
		new VipBuyData().Initialize();
		UpperVip next = VipBuyData.GetMoreBuyNumAndVipLevel(VipBuyType.Gold);
		Assert.Equal(5, next.upperLevel);
		Assert.Equal(1, next.extraNum);
		Assert.False(VipBuyData.goldVipDic.ContainsKey(0));

		GlobalData.VipMng.CurrentVipLevel = 15;
		next = VipBuyData.GetMoreBuyNumAndVipLevel(VipBuyType.Gold);
		Assert.Equal(15, next.upperLevel);
		Assert.Equal(6, next.extraNum);
		Assert.Equal(0, VipBuyData.GetMoreBuyNumAndVipLevel((VipBuyType)99).upperLevel);
		GlobalData.VipMng.CurrentVipLevel = 0;
		new VipBuyData().Initialize();
	}

	// The VIP shop asks for its goods when shown and lists them with their reward and price; a good's buy
	// sends its slot and the reply marks it sold; the refresh count shows.
	[Fact]
	public void VipShopListsItsGoodsAndBuysOne()
	{
		var consume = (Dictionary<int, object>)DATA.GetItemsByFilename("consume");
		consume[9030] = new ConsumeData { id = 9030, consume_diamond = 20 };
		GameSession.Run(new[] { "on 20631001 20631002 leftRefreshCount=2 shopList[0].index=2 shopList[0].vipShopModelId=31 shopList[1].index=1 shopList[1].vipShopModelId=30",
			"on 20631003 20631004 index=2" }, server =>
		{
			var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
			server.Received += frame => { if (System.BitConverter.ToInt16(frame, 2) == 1003) sent.Enqueue(frame); };
			Outputs(990031);
			((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[501] = new ItemData { id = 501, quality = 3, type = 1, __name = "axe" };
			GlobalData.OutputDataMng.InitData();
			GlobalData.VipShopMng.VipShopDic[30] = new VipShop { Id = 30, output_id = 990031, consume_id = 9030 };
			GlobalData.VipShopMng.VipShopDic[31] = new VipShop { Id = 31, output_id = 990031, consume_id = 9030 };
			Player(100);
			var panel = WindowStack.Instance.OpenWindow(WindowResId.VipShopPanel);
			Transform grid = ((UIGrid)panel.Find("Grid")).transform;
			GameSession.TickUntil(() => grid.childCount == 2);
			Assert.Equal("2", ((UILabel)panel.Find("LabelRefresh")).text);
			Transform second = grid.GetChild(1);
			Assert.Equal("20", second.Find("LabelPrice").GetComponent<UILabel>().text);
			Assert.Equal(LSTransfer.Get("axe"), second.Find("LabelName").GetComponent<UILabel>().text);
			UICamera.Click(second.Find("Button_Buy").gameObject);
			GameSession.TickUntil(() => second.Find("LabelSold").gameObject.activeSelf);
			sent.TryDequeue(out byte[] buy);
			Assert.Equal(2, System.BitConverter.ToInt32(buy, 4));
			Assert.False(second.Find("Button_Buy").gameObject.activeSelf);
			Assert.True(grid.GetChild(0).Find("Button_Buy").gameObject.activeSelf);
			panel.Close();
		});
		consume.Remove(9030);
		GlobalData.VipShopMng.VipShopDic.Clear();
	}

	// The pyramid's map reply lists the pyramids and chests; an opened chest is marked taken;
	// a refused chest shows its error and changes nothing.
	[Fact]
	public void PyramidMapAndChests()
	{
		var server = TowerTests.Start(new[] {
			"on 20591001 20591002 fightLevel=3 finishPyramidsList[0].modelId=11 finishPyramidsList[0].state=1 receiveChestsList[0].index=1 receiveChestsList[0].state=1 receiveChestsList[1].index=2 receiveChestsList[1].state=1",
			"on 20591005 20591006 index=2" });
		try
		{
			GlobalData.PyramidDataManager.PyramidDic.Clear();
			PyramidMapModel.Instance.CG_PYRAMID_SYSTEM();
			TowerTests.Until(() => GlobalData.PyramidDataManager.PyramidDic.Count == 1);
			Assert.Equal(11, GlobalData.PyramidDataManager.PyramidDic[1].modelId);
			Assert.Equal(3, GlobalData.PyramidDataManager.fightLevel);
			PyramidMapModel.Instance.CG_PYRAMID_CHEST(2);
			TowerTests.Until(() => GlobalData.PyramidDataManager.BoxDic[2].state == 2);
			TowerTests.Deliver(new C2059_GC_PYRAMID_CHEST { status = 1, index = 1 });
			Assert.Equal(1, GlobalData.PyramidDataManager.BoxDic[1].state);
			Assert.Equal(ErrorInfo.GetInfo(1), Tip());
		}
		finally
		{
			TowerTests.Stop(server);
		}
	}

	// The mining screen asks for its info and shows the tries left; entering goes through the
	// lineup, whose start sends the battle request; a cooldown shuts the entry, a refused info only tips.
	[Fact]
	public void ScoopDiamondShowsTriesAndEntersTheBattle()
	{
		var server = TowerTests.Start(new[] { "on 20581001 20581002 times=1 freeTimes=3", "on 20581003 20581004" });
		bool fight = false;
		server.Received += frame => fight |= System.BitConverter.ToInt16(frame, 2) == 1003;
		try
		{
			ScoopDiamondModel.Instance.Init();
			var panel = WindowStack.Instance.OpenWindow(WindowResId.ScoopDiamondPanel);
			var times = (UILabel)panel.Find("lblTimes");
			TowerTests.Until(() => times.text.EndsWith("/3)"));
			Assert.Contains("2", times.text);
			Debounce();
			TowerTests.Click(panel, "btnEnter");
			Assert.NotNull(WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel));
			Assert.Equal(BattleType.BATTLE_YUNSHI_3, GameCommonValue.Battle);
			GlobalData.StartFightFun();
			TowerTests.Until(() => fight);
			WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel).Close();

			TowerTests.Deliver(new C2058_GC_BATTLE_DIGDIAMOND_SYSTEM { times = 1, freeTimes = 3, cdTime = 5000 });
			Assert.False(((UIButton)panel.Find("btnEnter")).GetComponent<Collider>().enabled);
			TowerTests.Deliver(new C2058_GC_BATTLE_DIGDIAMOND_SYSTEM { status = 3 });
			Assert.Equal(ErrorInfo.GetInfo(3), Tip());
			Assert.Equal(5000, GlobalData.ScoopDiamondVo.CDTimes);
			panel.Close();
		}
		finally
		{
			TowerTests.Stop(server);
		}
	}

	static listEmail Mail(long id, int daysAgo, byte state)
	{
		long date = System.DateTimeOffset.Now.AddDays(-daysAgo).ToUnixTimeMilliseconds();
		return new listEmail { id = id, title = "T" + id, content = "C" + id, from = "GM", date = date, state = state };
	}

	// The mailbox lists the mails (new first, an old one dated red); opening a new mail shows it and
	// marks it read; the read button deletes it; a pushed mail adds a row and drops the one the box gave up.
	[Fact]
	public void MailboxListsReadsDeletesAndTakesPushes()
	{
		var server = TowerTests.Start(new string[0]);
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		server.Received += frame => { if (System.BitConverter.ToInt16(frame, 2) == 8104) sent.Enqueue(frame); };
		try
		{
			EmailController.Instance.Init();
			TowerTests.Deliver(new C2029_GC_EMAIL_LIST { emailList = new[] { Mail(1, 0, 0), Mail(2, 6, 1) } });
			var panel = WindowStack.Instance.OpenWindow(WindowResId.EmailPanel);
			var rows = panel.GetComponentsInChildren<EmailItem>();
			Assert.Equal(new long[] { 1, 2 }, System.Array.ConvertAll(rows, r => r.Properties.Guid));
			Assert.Equal(Color.red, ((UILabel)rows[1].Find("LabelDate")).color);
			Assert.True(rows[0].transform.Find("SpriteTip").gameObject.activeSelf);

			UICamera.Click(rows[0].gameObject);
			Assert.Equal("T1", ((UILabel)panel.Find("LabelTitle")).text);
			byte[] frame = null;
			TowerTests.Until(() => !sent.IsEmpty);
			sent.TryDequeue(out frame);
			Assert.Equal(1, frame[12]);
			TowerTests.Deliver(new C2029_GC_EMAIL_DELETE { id = 1, type = 1 });
			Assert.False(rows[0].transform.Find("SpriteTip").gameObject.activeSelf);
			TowerTests.Deliver(new C2029_GC_EMAIL_DELETE { id = 1, type = 2, status = 7 });
			Assert.Equal(ErrorInfo.GetInfo(7), Tip());

			TowerTests.Click(panel, "ButtonRead");
			TowerTests.Until(() => !sent.IsEmpty);
			sent.TryDequeue(out frame);
			Assert.Equal(2, frame[12]);
			TowerTests.Deliver(new C2029_GC_EMAIL_DELETE { id = 1, type = 2 });
			TowerTests.Deliver(new C2029_GC_EMAIL_PUSH { removedId = 2, emailList = new[] { Mail(3, 0, 0) } });
			TowerTests.Until(() => panel.GetComponentsInChildren<EmailItem>().Length == 1);
			Assert.Equal(3, panel.GetComponentsInChildren<EmailItem>()[0].Properties.Guid);
			Assert.True(GlobalData.EmailMng.HasUnread);
			Assert.Null(GlobalData.EmailMng.GetEmailById(2));
			panel.Close();
		}
		finally
		{
			TowerTests.Stop(server);
		}
	}

	// Data layer: the shop's reply fills the recharge total and the
	// goods bought and fires SHOP_DATA; the offers come from the recharge table; a refused reply only tips.
	[Fact]
	public void ShopReplyFillsTheShopData()
	{
		var server = TowerTests.Start(new[] { "on 20181001 20181002 rechargeDiamond=120 goodsList[0].goodsId=5 goodsList[0].num=2" });
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("recharge");
		rows[990] = new RechargeData { id = 990, goodsId = 5, isShow = 1, vipValue = 2, currency = "6" };
		bool shop = false;
		Callback onShop = () => shop = true;
		Messenger.AddListener(ShopEvent.SHOP_DATA.ToString(), onShop);
		try
		{
			ShopModel.Instance.Init();
			GlobalData.ShopData.IsRequest = false;
			ShopModel.Instance.CG_SHOP_JOIN();
			TowerTests.Until(() => shop);
			Assert.True(GlobalData.ShopData.IsRequest);
			Assert.Equal(120, GlobalData.ShopData.RechargeDiamond);
			Assert.Equal(2, GlobalData.ShopData.GetBuyGoodsCount(5));
			ShopVo offer = GlobalData.ShopData.GetShopDatasByType().Find(vo => vo.Id == 990);
			Assert.True(offer.IsShow);
			Assert.Equal(2, offer.VipLev);

			GlobalData.ShopData.IsRequest = false;
			TowerTests.Deliver(new C2018_GC_GET_GOODS { status = 9 });
			Assert.False(GlobalData.ShopData.IsRequest);
			Assert.Equal(ErrorInfo.GetInfo(9), Tip());
		}
		finally
		{
			Messenger.RemoveListener(ShopEvent.SHOP_DATA.ToString(), onShop);
			rows.Remove(990);
			GlobalData.ShopData.RechargeDiamond = 0;
			GlobalData.ShopData.BuyGoodsCounts.Clear();
			TowerTests.Stop(server);
		}
	}

	// Data layer: the escort's reply
	// lists the routes and attempts; a won battle marks its route passed; a refused sweep only tips.
	[Fact]
	public void EscortRoutesResultAndRefusedSweep()
	{
		var server = TowerTests.Start(new[] { "on 20611001 20611002 times=1 freeTimes=5 ecscortList[0].modelId=1 ecscortList[0].openLevel=10" });
		bool routes = false;
		Callback onRoutes = () => routes = true;
		Messenger.AddListener(EscortEvent.SetEscortPanel.ToString(), onRoutes);
		try
		{
			EscortModel.Instance.Init();
			EscortModel.Instance.CG_ESCORT_SYSTEM();
			TowerTests.Until(() => routes);
			Assert.Equal(new[] { 1, 5 }, new[] { GlobalData.EscortManager.userTimes, GlobalData.EscortManager.freeTimes });
			Assert.Equal(10, GlobalData.EscortManager.GetEscortById(1).openLevel);
			TowerTests.Deliver(new C2061_GC_ESCORT_DUN_RESULT { modelId = 1, fightResult = 1 });
			Assert.Equal(1, GlobalData.EscortManager.GetEscortById(1).isPass);
			TowerTests.Deliver(new C2061_GC_ESCORT_SWEEP { status = 4 });
			Assert.Equal(ErrorInfo.GetInfo(4), Tip());
		}
		finally
		{
			Messenger.RemoveListener(EscortEvent.SetEscortPanel.ToString(), onRoutes);
			GlobalData.EscortManager.EscortData.Clear();
			TowerTests.Stop(server);
		}
	}

	static void Outputs(params int[] ids)
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[501] = new ItemData { id = 501, quality = 3, type = 1 };
		foreach (int id in ids)
			((Dictionary<int, object>)DATA.GetItemsByFilename("new_output"))[id] = new New_outputData { id = id, output_item = "501:1:3:3" };
		GlobalData.OutputDataMng.InitData();
	}

	// The shop asks for its data and lists the shown offers under the VIP progress; an offer's tap pays
	// through the billing stand-in, which answers unpaid; the VIP button opens the VIP screen, which asks for the
	// waiting gifts and claims one; the server's VIP pushes (at the start and on an upgrade) set the level and the
	// recharge toward the next, which the shop's progress shows.
	[Fact]
	public void ShopListsOffersPaysUnpaidAndOpensVip()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("recharge");
		rows[992] = new RechargeData { id = 992, goodsId = 7, isShow = 0, currency = "9", product = "p992" };
		try
		{
			GameSession.Run(new[] { "push 20010146 funStatusList[0].key=404 funStatusList[0].state=1", "push 20248100 vipLevel=0 vipDiamond=30", "on 20181001 20181002 rechargeDiamond=30", "on 20248007 20248008 vipGoodsList[0].vipLevel=1 vipGoodsList[1].vipLevel=2",
				"on 20248009 20248010 vipLevel=1" }, () =>
			{
				Player(0);
				GlobalData.ShopData.IsRequest = false;
				GameSession.TickUntil(() => GlobalData.ShopData.RechargeDiamond == 30);
				var shop = WindowStack.Instance.OpenWindow(WindowResId.ShopPanel);
				ShopItem offer = null;
				GameSession.TickUntil(() => (offer = System.Array.Find(shop.GetComponentsInChildren<ShopItem>(), i => i.data != null)) != null);
				Assert.Equal("30/100", ((UILabel)shop.Find("progressLabel")).text);
				Assert.Equal(1, ((ShopVo)offer.data).Id);
				Debounce();
				UICamera.Click(offer.gameObject);
				string pay = SignInSdk.Calls[SignInSdk.Calls.Count - 1];
				Assert.StartsWith("OnPay", pay);
				Assert.Contains("\"id\":\"1\"", pay);
				Assert.Equal(0, GlobalData.PlayerVo.diamond);

				TowerTests.Deliver(new C2024_GC_VIP_UPGRADE_PUSH { vipLevel = 2, vipDiamond = 250 });
				Assert.Equal("50/100", ((UILabel)shop.Find("progressLabel")).text);

				TowerTests.Click(shop, "ButtonVip");
				var vip = WindowStack.Instance.GetWindow(WindowResId.VipPanel);
				Transform levels = ((UIGrid)vip.Find("Grid")).transform;
				Assert.Equal("VIP2", ((UILabel)vip.Find("LabelLevel")).text);
				Assert.Equal("250/300", ((UILabel)vip.Find("LabelRecharge")).text);
				GameSession.TickUntil(() => levels.GetChild(1).Find("Button_Get").gameObject.activeSelf);
				Assert.False(levels.GetChild(2).Find("Button_Get").gameObject.activeSelf);
				UICamera.Click(levels.GetChild(0).Find("Button_Get").gameObject);
				GameSession.TickUntil(() => !levels.GetChild(0).Find("Button_Get").gameObject.activeSelf);
				Assert.Equal(2, Assert.Single(GlobalData.VipMng.CanGetRewardVips).Level);
				vip.Close();
				shop.Close();
			});
		}
		finally
		{
			rows.Remove(992);
			GlobalData.ShopData.RechargeDiamond = 0;
			GlobalData.VipMng.CurrentVipLevel = 0;
		}
	}

	// The mining result shows the damage, its share of the boss's health and one cell a reward.
	[Fact]
	public void ScoopDiamondResultShowsDamageShareAndRewards()
	{
		var server = TowerTests.Start(new string[0]);
		try
		{
			GlobalData.SceneVo.GcPlayerResult = new C2004_GC_PLAYER_RESULT_FIGHT
			{
				datas = new[] { new map { key = "DAMAGE", value = "2500" }, new map { key = "HP", value = "10000" } },
				rewardList = new[] { new RewardList { id = 501, count = 2, type = 1 }, new RewardList { id = 502, count = 1, type = 1 } },
			};
			GameObject result = ResourceLoader.Instantiate("UI/ScoopDiamond/ScoopDiamondResult");
			Assert.Equal("2500", result.transform.Find("Win/Label_harm_value").GetComponent<UILabel>().text);
			Assert.Equal("25.00%", result.transform.Find("Win/Label_blood_value").GetComponent<UILabel>().text);
			Assert.Equal(2, result.transform.Find("RewardLayer").childCount);
			Object.Destroy(result);
		}
		finally
		{
			GlobalData.SceneVo.GcPlayerResult = null;
			TowerTests.Stop(server);
		}
	}

	// Opened from the home screen's card shop, on the shipped trophy row of card 1001 and its star levels: the exchange slot shows the
	// card's fragment progress; short of trophies the exchange only tips, with enough it sends the request; the
	// card opens its preview; the fragments that the exchange adds show in the open window, and a click on its mask
	// closes it.
	[Fact]
	public void GoldsteinExchangeShowsProgressAndExchanges()
	{
		bool sent = false;
		GameSession.Home(new[] { "push 20076031 cardList[0].cardModelId=1001 cardList[0].cardStar=1 cardList[0].cardItemNum=30 cardList[0].risingStarNum=60",
			"on 20201001 20201002 cupCount=5", "on 20201005 20076036 cardList[0].cardModelId=1001 cardList[0].cardStar=1 cardList[0].cardItemNum=40 cardList[0].risingStarNum=60",
			"on 20201005 20201006" }, (server, bigMap) =>
		{
			server.Received += frame => sent |= System.BitConverter.ToInt16(frame, 2) == 1005;
			UICamera.Click((GameObject)bigMap.mainUIPanel.mainUIButton.Find("MysteryButton"));
			GameSession.TickUntil(() => GlobalData.PlayerVo.cup == 5);
			UICamera.Click(((UIButton)WindowStack.Instance.GetWindow(WindowResId.CardBagPanel).Find("btnExchange")).gameObject);
			var panel = WindowStack.Instance.GetWindow(WindowResId.GoldsteinExchangePanel);
			var slot = (GoldsteinExchangeItem)panel.Find("ExchangeCard1");
			Assert.Equal("30/60", ((UILabel)slot.Find("ProcessLabel")).text);
			Assert.Equal(0.5f, ((UISlider)slot.Find("Slider")).value);
			TowerTests.Click(slot, "ExchangeBtn");
			Assert.Equal(LS.Str("Bar_001"), Tip());
			TowerTests.Deliver(new C2020_GC_PUB_FREE_DRINK { cupCount = 10 });
			TowerTests.Click(slot, "ExchangeBtn");
			GameSession.TickUntil(() => sent);
			GameSession.TickUntil(() => ((UILabel)slot.Find("ProcessLabel")).text == "40/60");
			TowerTests.Click(slot, "CardBtn");
			WindowStack.Instance.GetWindow(WindowResId.CardPreviewPanel).Close();
			UICamera.Click(panel.gameObject);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.GoldsteinExchangePanel));
		});
		GlobalData.PlayerVo.GetCardsList().Clear();
	}

	// A box's tap asks the server, whose index picks the box that opens (the others turn over
	// later); take-all short of diamonds asks to recharge, with enough it sends the request and the boxes go.
	[Fact]
	public void ExchangeBoxesOpenOneAndTakeAll()
	{
		var server = TowerTests.Start(new[] { "on 20551005 20551006 index=2", "on 20551007 20551008" });
		GameObject root = null;
		try
		{
			Outputs(990041, 990042, 990043);
			root = ResourceLoader.Instantiate("UI/BananaExchange/BananaExchangePanel");
			var gifts = root.GetComponentInChildren<ExchangeGiftPanel>();
			gifts.SetExchangeModule(root.GetComponent<ExchangePanel>());
			gifts.AddListener();
			gifts.ShowBox(new[] { 990041, 990042, 990043 });
			EngineLoop.Tick(1.3f);
			Transform grid = gifts.transform.Find("Grid");
			Assert.True(grid.Find("Box0/Back").gameObject.activeSelf);
			UICamera.Click(grid.Find("Box0").gameObject);
			TowerTests.Until(() => grid.Find("Box2/Front/AlreadyGet").gameObject.activeSelf);
			Assert.True(grid.Find("Box2/Front").gameObject.activeSelf);
			Assert.False(grid.Find("Box0/Front").gameObject.activeSelf);
			EngineLoop.Tick(1.3f);
			EngineLoop.Tick(0.9f);
			Assert.True(grid.Find("Box0/Front").gameObject.activeSelf);

			Player(10);
			UICamera.Click(gifts.transform.Find("TakeAllBtn").gameObject);
			Assert.Equal(LS.Str("common_zuanshibugou"), ((UILabel)ApplicationGlobal.alert.Find("Label_Msg")).text);
			TowerTests.Click(ApplicationGlobal.alert, "Button_Cancel");
			Player(100);
			UICamera.Click(gifts.transform.Find("TakeAllBtn").gameObject);
			TowerTests.Until(() => !gifts.gameObject.activeSelf);
		}
		finally
		{
			root.GetComponent<ExchangePanel>().RemoveEventListener();
			Object.Destroy(root);
			TowerTests.Stop(server);
		}
	}

	// The pyramid map shows the pyramids and chests; a closed chest previews its rewards, a ready one
	// opens and the map refreshes; an open pyramid goes through the lineup, whose start sends the challenge; the
	// challenge's refusal shows its error.
	[Fact]
	public void PyramidMapPreviewsOpensAndChallenges()
	{
		var server = TowerTests.Start(new[] {
			"on 20591001 20591002 fightLevel=1 finishPyramidsList[0].modelId=11 finishPyramidsList[0].state=1 finishPyramidsList[1].modelId=12 finishPyramidsList[2].modelId=13 " +
			"receiveChestsList[0].index=1 receiveChestsList[0].modelId=21 receiveChestsList[1].index=2 receiveChestsList[1].state=1 receiveChestsList[2].index=3 receiveChestsList[2].state=2",
			"on 20591005 20591006 index=2", "on 20591003 20591004 status=5" });
		bool fight = false;
		server.Received += frame => fight |= System.BitConverter.ToInt16(frame, 2) == 1003;
		var maps = (Dictionary<int, object>)DATA.GetItemsByFilename("pyramid");
		var chests = (Dictionary<int, object>)DATA.GetItemsByFilename("pyramid_chest");
		maps[11] = new PyramidData { id = 11, rations = 5 };
		chests[21] = new Pyramid_chestData { id = 21, output_id = 990051 };
		try
		{
			Outputs(990051);
			GlobalData.PyramidDataManager.Initialize();
			var map = WindowStack.Instance.OpenWindow(WindowResId.PyramidMapPanel);
			TowerTests.Until(() => ((UISprite)map.Find("Box2/Box_Bg")).spriteName == "icon-baoxiang-a");
			Assert.Equal(Color.black, ((UISprite)map.Find("Box0/Box_Bg")).color);
			UICamera.Click((GameObject)map.Find("Box0"));
			var reward = WindowStack.Instance.GetWindow(WindowResId.PyramidRewardPanel);
			TowerTests.Until(() => reward.GetComponentsInChildren<PyRewardItem>().Length == 1);
			Assert.Equal("3", reward.GetComponentInChildren<PyRewardItem>().transform.Find("Icon_Num").GetComponent<UILabel>().text);
			reward.Close();

			UICamera.Click((GameObject)map.Find("Box1"));
			TowerTests.Until(() => ((UISprite)map.Find("Box1/Box_Bg")).spriteName == "icon-baoxiang-a");
			GlobalData.PlayerVo.CurrPower = 5;
			UICamera.Click((GameObject)map.Find("Item0"));
			GlobalData.StartFightFun();
			TowerTests.Until(() => fight && Tip() == ErrorInfo.GetInfo(5));
			WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel).Close();
			map.Close();
		}
		finally
		{
			maps.Remove(11);
			chests.Remove(21);
			GlobalData.PyramidDataManager.Initialize();
			TowerTests.Stop(server);
		}
	}

	// The escort reply with four routes (battles 71-74); more gives each route's other fields.
	static string EscortRoutes(System.Func<int, string> more)
	{
		string routes = "on 20611001 20611002 times=1 freeTimes=5";
		for (int i = 0; i < 4; i++)
			routes += $" ecscortList[{i}].modelId={i + 1} ecscortList[{i}].escortBattleModelId={71 + i} ecscortList[{i}]." + more(i);
		return routes;
	}

	// The escort screen asks for the routes and shows the attempts left, the first route chosen
	// with its rewards; a tap on a locked route still chooses it.
	[Fact]
	public void EscortScreenShowsRoutesAndChoosesOne()
	{
		var server = TowerTests.Start(new[] { EscortRoutes(i => $"openLevel={(i < 2 ? 1 : 90)}") });
		try
		{
			Outputs(990061);
			for (int id = 71; id <= 74; id++)
				GlobalData.EscortManager.EscortDic[id] = new Escort { id = id, outputId = 990061 };
			EscortModel.Instance.Init();
			GlobalData.PlayerVo.Level = 10;
			var panel = WindowStack.Instance.OpenWindow(WindowResId.EscortPanel);
			TowerTests.Until(() => ((UISprite)panel.Find("Item0/Sprite_select")).gameObject.activeSelf);
			Assert.EndsWith("/5)", ((UILabel)panel.Find("LabelTimes")).text);
			Assert.Contains("4", ((UILabel)panel.Find("LabelTimes")).text);
			UICamera.Click((GameObject)panel.Find("Item3"));
			Assert.True(((UISprite)panel.Find("Item3/Sprite_select")).gameObject.activeSelf);
			Assert.False(((UISprite)panel.Find("Item0/Sprite_select")).gameObject.activeSelf);
			Assert.True(((UISprite)panel.Find("Item3/Sprite_Lock")).gameObject.activeSelf);
			TowerTests.Until(() => ((GameObject)panel.Find("Sprite_Container")).transform.childCount == 1);
			panel.Close();
		}
		finally
		{
			GlobalData.EscortManager.EscortData.Clear();
			TowerTests.Stop(server);
		}
	}

	// With the first route passed, escorting goes through the lineup, whose start sends the
	// chosen route; the sweep's reply opens the sweep result and sets attempts and cooldown; the cooldown refuses the next sweep.
	[Fact]
	public void EscortStartsTheBattleAndSweepsTheChosenRoute()
	{
		var server = TowerTests.Start(new[] { EscortRoutes(i => $"openLevel=1 ecscortList[{i}].isPass={(i == 0 ? 1 : 0)}"), "on 20611007 20611008 times=2 freeTimes=5 cdTime=5000 sweepList[0].rewardList[0].type=1 sweepList[0].rewardList[0].id=501 sweepList[0].rewardList[0].count=3" });
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		server.Received += sent.Enqueue;
		var escort = (Dictionary<int, object>)DATA.GetItemsByFilename("escort");
		escort[71] = new EscortData { id = 71, sweep_level = 5 };
		try
		{
			Outputs(990061);
			for (int id = 71; id <= 74; id++)
				GlobalData.EscortManager.EscortDic[id] = new Escort { id = id, outputId = 990061 };
			EscortModel.Instance.Init();
			GlobalData.PlayerVo.Level = 10;
			var panel = WindowStack.Instance.OpenWindow(WindowResId.EscortPanel);
			TowerTests.Until(() => ((UISprite)panel.Find("Item0/Sprite_select")).gameObject.activeSelf);
			Debounce();
			TowerTests.Click(panel, "Button_Escort");
			Assert.Equal(BattleType.BT_ESCOR_DUN, GameCommonValue.Battle);
			GlobalData.StartFightFun();
			byte[] fight = null;
			TowerTests.Until(() => (fight = System.Linq.Enumerable.LastOrDefault(sent, f => System.BitConverter.ToInt16(f, 2) == 1003)) != null);
			var dun = new C2061_CG_ESCORT_DUN_1003();
			dun.Read(new Net.Package.ReadNetPacket(fight));
			Assert.Equal(1, dun.modelId);
			WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel).Close();

			Debounce();
			TowerTests.Click(panel, "ButtonSweep");
			TowerTests.Until(() => WindowStack.Instance.GetWindow(WindowResId.SweepResultPanel) != null);
			Assert.Single(GlobalData.CitySystemVo.SweepDictionary);
			Assert.Equal(2, GlobalData.EscortManager.userTimes);
			WindowStack.Instance.GetWindow(WindowResId.SweepResultPanel).Close();
			Debounce();
			TowerTests.Click(panel, "ButtonSweep");
			Assert.Equal("escort_sweep_cd", Tip());
			panel.Close();
		}
		finally
		{
			escort.Remove(71);
			GlobalData.EscortManager.EscortData.Clear();
			TowerTests.Stop(server);
		}
	}
}

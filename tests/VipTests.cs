using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class VipTests
{
	static string Tip()
	{
		return ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text;
	}

	static void Player(int diamond, int total, int remaining)
	{
		GlobalData.PlayerVo.diamond = diamond;
		GlobalData.PlayerVo.TotalPurchaseFatigueTime = total;
		GlobalData.PlayerVo.RemainingPurchaseFatigueTime = remaining;
		GlobalData.VipMng.CurrentVipLevel = 0;
	}

	// Jobs 7 and 6: buying rations asks at the day's next price, and on "ok" sends the purchase; short of
	// diamonds the same "ok" asks to recharge instead and opens the shop.
	[Fact]
	public void RationBuyAsksThenSendsOrOffersTheShop()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("ration_buy");
		rows[904] = new Ration_buyData { id = 904, count = 4, diamond = 20, ration = 60 };
		var server = TowerTests.Start(new[] { "on 20010126 20010127" });
		bool sent = false;
		server.Received += frame => sent |= System.BitConverter.ToInt16(frame, 2) == 126;
		try
		{
			Player(100, 10, 7);
			ConsumeUtil.CheckRationAndTipBuy();
			Assert.Equal(string.Format(LS.Str("strength_buy_hint"), 20, 60), ((UILabel)ApplicationGlobal.alert.Find("Label_Msg")).text);
			TowerTests.Click(ApplicationGlobal.alert, "Button_Ok");
			TowerTests.Until(() => sent);

			Player(5, 10, 7);
			GameCommonValue.OpenRecharge = true;
			Assert.False(ConsumeUtil.CheckDiamondAndTipRecharge(20));
			TowerTests.Click(ApplicationGlobal.alert, "Button_Ok");
			WindowBase shop = WindowStack.Instance.GetWindow(WindowResId.ShopPanel);
			Assert.NotNull(shop);
			shop.Close();
			Assert.True(ConsumeUtil.CheckDiamondAndTipRecharge(5));
		}
		finally
		{
			TowerTests.Stop(server);
			rows.Remove(904);
		}
	}

	// With recharge switched off the shop stays shut; with no purchase left the VIP tip names the next level.
	[Fact]
	public void ClosedRechargeAndUsedUpRationsOnlyTip()
	{
		var server = TowerTests.Start(new string[0]);
		try
		{
			Player(0, 10, 0);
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
		}
		finally
		{
			TowerTests.Stop(server);
		}
	}

	// Job 8: the next VIP level that allows more purchases and how many more, from the tables' rows; the top
	// level keeps its own limit; an unknown kind gives nothing.
	[Fact]
	public void NextVipLevelForMorePurchases()
	{
		GlobalData.VipMng.CurrentVipLevel = 1;
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("goldentouch_level");
		rows[900] = new Goldentouch_levelData { id = 900, vip = 0, times = 1 };
		for (int vip = 1; vip <= 15; vip++)
			rows[900 + vip] = new Goldentouch_levelData { id = 900 + vip, vip = vip, times = vip < 4 ? 3 : 7 };
		new VipBuyData().Initialize();
		UpperVip next = VipBuyData.GetMoreBuyNumAndVipLevel(VipBuyType.Gold);
		Assert.Equal(4, next.upperLevel);
		Assert.Equal(4, next.extraNum);
		Assert.False(VipBuyData.goldVipDic.ContainsKey(0));

		GlobalData.VipMng.CurrentVipLevel = 15;
		next = VipBuyData.GetMoreBuyNumAndVipLevel(VipBuyType.Gold);
		Assert.Equal(15, next.upperLevel);
		Assert.Equal(7, next.extraNum);
		Assert.Equal(0, VipBuyData.GetMoreBuyNumAndVipLevel((VipBuyType)99).upperLevel);
		GlobalData.VipMng.CurrentVipLevel = 0;
		for (int id = 900; id <= 915; id++)
			rows.Remove(id);
	}

	// Job 5: the VIP shop's info replaces the items; a purchase marks its slot bought, an unknown slot is ignored.
	[Fact]
	public void VipShopInfoAndPurchase()
	{
		var shop = new VipShopManager();
		shop.Initialize();
		shop.SetVipShopInfo(new C2063_GC_VIP_SHOP_INFO { buy = 1, leftRefreshCount = 2, shopList = new[] { new listShop { index = 1, vipShopModelId = 30 }, new listShop { index = 2, vipShopModelId = 31 } } });
		shop.SetVipShopBuy(new C2063_GC_VIP_SHOP_BUY { index = 2 });
		shop.SetVipShopBuy(new C2063_GC_VIP_SHOP_BUY { index = 9 });
		Assert.Equal(2, shop.leftRefreshTime);
		Assert.Equal(0, shop.VipShopItemDic[1].state);
		Assert.Equal(1, shop.VipShopItemDic[2].state);
		Assert.Equal(2, shop.VipShopItemDic.Count);
	}

	// Jobs 20 and 21: golden touch's info reply sets the manager and fires the init event; a use that the
	// server refuses fires the failure event with its status and counts nothing.
	[Fact]
	public void GoldenTouchInfoAndRefusedUse()
	{
		var server = TowerTests.Start(new[] { "on 20346570 20346571", "on 20346572 20346573 status=4" });
		short failed = 0;
		bool init = false;
		Callback onInit = () => init = true;
		Callback<short> onFail = status => failed = status;
		Messenger.AddListener(GoldenTouchEvent.GoldenTouch_Init.ToString(), onInit);
		Messenger.AddListener(GoldenTouchEvent.GoldenTouch_UseFail.ToString(), onFail);
		try
		{
			GoldenTouchModel.Instance.Init();
			GlobalData.GoldenTouchMng.MainInfo = null;
			GoldenTouchModel.Instance.CG_GOLDENTOUCH_MAIN();
			TowerTests.Until(() => init);
			Assert.NotNull(GlobalData.GoldenTouchMng.MainInfo);
			GoldenTouchModel.Instance.CG_GOLDENTOUCH_USE(1);
			TowerTests.Until(() => failed == 4);
			Assert.Equal(0, GlobalData.GoldenTouchMng.UseCount);
		}
		finally
		{
			Messenger.RemoveListener(GoldenTouchEvent.GoldenTouch_Init.ToString(), onInit);
			Messenger.RemoveListener(GoldenTouchEvent.GoldenTouch_UseFail.ToString(), onFail);
			TowerTests.Stop(server);
		}
	}

	// Jobs 26 and 28: the pyramid's map reply lists the pyramids and chests; an opened chest is marked taken;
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

	// Jobs 17 and 18: the mining screen asks for its info and shows the tries left; entering goes through the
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

	// Jobs 13-16: the mailbox lists the mails (new first, an old one dated red); opening a new mail shows it and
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

	// Job 1 (data layer; ShopPanel waits on SceneEffectPanel): the shop's reply fills the recharge total and the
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

	// Jobs 9, 11 and 12 (data layer; the escort screen's view and tables are not shipped): the escort's reply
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
}

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using GameData;
using Net.Package;
using UnityEngine;
using Xunit;

// City war: the jobs run from the start with the stand-in server answering from a script.
[Collection("Engine")]
[RestoresTables]
public class CityWarTests
{
	// Each city war reply is broadcast under one name and heard under another; both must be the same event.
	[Theory]
	[InlineData(CityWarEvent.OPEN_CITY_HOLD_PANEL, CityWarEvent.GET_HOLD_INFO)]
	[InlineData(CityWarEvent.OPEN_HOLD_STRATEGOS_PANEL, CityWarEvent.CITY_GET_STRONGHOLD_INFO)]
	[InlineData(CityWarEvent.GET_CITY_VITALITY_PANEL, CityWarEvent.CITY_GET_GOODS_LIST)]
	[InlineData(CityWarEvent.GET_PRAISE_REWARD, CityWarEvent.CITY_WAR_PRAISE)]
	[InlineData(CityWarEvent.ADD_ONE_USER_REFRESH, CityWarEvent.ENTER_CITY_WAR_INNER)]
	[InlineData(CityWarEvent.SHOW_CITY_WAR_LOG_RED_POINT, CityWarEvent.CITY_WAR_LOG_PUSH)]
	[InlineData(CityWarEvent.CITY_PUSH_ICON, CityWarEvent.CITYWAR_PUSH_CITY_ICON)]
	[InlineData(CityWarEvent.SetTroop, CityWarEvent.DragCard)]
	public void RepliesReachTheScreensThatListen(CityWarEvent broadcast, CityWarEvent listened)
	{
		Assert.Equal(broadcast.ToString(), listened.ToString());
	}

	static void Table(string name, params object[] rows)
	{
		var table = (Dictionary<int, object>)DATA.GetItemsByFilename(name);
		table.Clear();
		foreach (dynamic row in rows)
			table[row.id] = row;
	}

	// City 1 "Rome" with its palace, stronghold 5, at (100, 50); the player is 7 in gang 2.
	static CitySystemItemVo City()
	{
		Table("city_flame_postion", new City_flame_postionData { id = 1, city_background = "bg1", flamePos = "10_-20" });
		Table("city_war_stronghold", new City_war_strongholdData { id = 5, position = "100,50", iconList = "1,2", gold = 30 });
		Table("gang_color", new Gang_colorData { id = 1, r = 255 });
		var city = new CitySystemItemVo();
		city.SetData(new CityData { id = 1, __name = "Rome", city_background = "bg1" });
		GlobalData.CitySystemVo.CityDictionary[1] = city;
		GlobalData.CitySystemVo.CurrentCity = 1;
		GlobalData.PlayerVo.playerId = 7;
		GlobalData.GangDataMng.gangId = 2;
		return city;
	}

	const string HoldInfo = "on 30361017 30361018 cityId=1 castellanId=9 gangId=4 gangName=Wolves gangIcon=3 flagColor=1 cityStrongholdList[0].id=5"
		+ " cityStrongholdList[0].strongholdType=2 cityStrongholdList[0].playerId=9 cityStrongholdList[0].playerName=Bob"
		+ " cityPlayerList[0].playerId=9 cityPlayerList[0].name=Bob cityPlayerList[1].playerId=7 cityPlayerList[1].name=Me";

	// Entering a city (CityInnerPanel.SetCityInnerData) asks for its hold info; the reply fills the screen.
	static CityInnerPanel Enter(ConcurrentQueue<byte[]> sent, GameServer server, long protectTime = 0)
	{
		server.Received += sent.Enqueue;
		var panel = (CityInnerPanel)WindowStack.Instance.OpenWindow(WindowResId.CityInnerPanel);
		panel.SetCityInnerData(City());
		GameSession.TickUntil(() => panel.GetComponentsInChildren<CityWarStrongHoldItem>().Length == 1);
		return panel;
	}

	static string Text(ScriptBehaviour window, string name) => ((UILabel)window.Find(name)).text;

	static bool Sent(ConcurrentQueue<byte[]> sent, short command) => sent.Any(f => BitConverter.ToInt16(f, 2) == command);

	static void Ok() => UICamera.Click(ApplicationGlobal.alert.Find("Button_Ok") as GameObject);

	// The city's flag, stronghold and defenders (own player listed first), the
	// protection countdown; the stronghold's attacker from the player's gang shows blue, from the list and from a
	// pushed attack; a pushed newcomer joins the defenders; tapping another defender opens private chat;
	// a face picked from the quick chat bar (the shipped siege face) shows in its bubble; the horn is sent once
	// confirmed; back leaves the city.
	[Fact]
	public void EnterACityFollowItsPushesAndLeave()
	{
		long end = TimeManager.Instance.ServerTimeNow + 3_600_900;
		string attack = " cityStrongholdList[0].isFire=1 cityStrongholdList[0].attackName=Zed cityStrongholdList[0].attackId=8 cityStrongholdList[0].attackGangId=2";
		GameSession.Run(new[] { HoldInfo + " protectTime=" + end + attack, "on 20106311 20106312 modelId=5" }, server =>
		{
			var sent = new ConcurrentQueue<byte[]>();
			var panel = Enter(sent, server);
			Assert.Equal("Rome", Text(panel, "LabelTitle"));
			Assert.Equal("Wolves", Text(panel, "lblGangName"));
			Assert.Equal("W", Text(panel, "lblName"));
			Assert.Equal("gonghui-3", ((UISprite)panel.Find("FlagIcon")).spriteName);
			Assert.Matches("^(01:00:00|00:59:59)$", Text(panel, "lblTimer"));
			var hold = panel.GetComponentInChildren<CityWarStrongHoldItem>();
			Assert.Equal(new Vector3(100, 50, 0), hold.transform.localPosition);
			Assert.Contains("Bob", Text(hold, "lblPlayerName"));
			Assert.Equal(new[] { "[00ff00]Me[-]", "[ffffff]Bob[-]" }, panel.GetComponentsInChildren<CityWarDefenseItem>().Select(d => Text(d, "lblName")));

			Assert.Equal("[00b4ff]Zed[-]", Text(hold, "lblAttack"));
			TowerTests.Deliver(new C3036_GC_CITY_PUSH_ATTACK_INFO { strongholdId = 5, isAttack = 1, attackName = "Ann", attackId = 10, attackGangId = 2 });
			Assert.Equal("[00b4ff]Ann[-]", Text(hold, "lblAttack"));

			TowerTests.Deliver(new C3036_GC_PUSH_CITY_ADD_PLAYER { playerId = 8, name = "Cid" });
			var defenders = panel.GetComponentsInChildren<CityWarDefenseItem>();
			Assert.Equal(3, defenders.Length);

			UICamera.Click(defenders.First(d => Text(d, "lblName").Contains("Bob")).gameObject);
			var chat = (ChatSelectPanel)WindowStack.Instance.GetWindow(WindowResId.ChatSelectPanel);
			Assert.Equal("Bob", Text(chat, "nameLbl"));
			chat.Close();

			MainUIQuickChatPanel quick = panel.mainUIQuickChatPanel;
			TowerTests.Click(quick, "faceBtn");
			UICamera.Click(((UIGrid)quick.Find("selectFaceGrid")).transform.Find("5").gameObject);
			GameSession.TickUntil(() => quick.GetComponentInChildren<MainUIQuickChatItem>() != null);
			Assert.Equal("fast_chat_5", quick.GetComponentInChildren<MainUIQuickChatItem>().transform.Find("whole/Label").GetComponent<UILabel>().text);

			TowerTests.Click(panel, "ButtonHorn");
			Ok();
			TowerTests.Click(panel, "BackBtn");
			GameSession.TickUntil(() => Sent(sent, 1061) && Sent(sent, 1065));
			Assert.False(panel.gameObject.activeSelf);
		});
	}

	// The horn is refused to a player without a gang, and nothing is sent.
	[Fact]
	public void HornNeedsAGang()
	{
		GameSession.Run(new[] { HoldInfo }, server =>
		{
			var sent = new ConcurrentQueue<byte[]>();
			var panel = Enter(sent, server);
			GlobalData.GangDataMng.gangId = 0;
			TowerTests.Click(panel, "ButtonHorn");
			GameSession.TickUntil(() => true);
			Assert.False(Sent(sent, 1061));
			panel.Close();
		});
	}

	// A stronghold's praise button shows its holder (CG_CITY_GET_PRAISE_INFO); praising
	// (CG_CITY_PRAISE) counts it, locks the button and opens the tip's red envelope; the holder's notice
	// opens the notice editor for the holder only.
	[Fact]
	public void PraiseAStrongholdHolderAndGetATip()
	{
		GameSession.Run(new[] { HoldInfo,
			"on 30361029 30361030 id=5 castellanId=7 name=Me notice=Hi totalPraiseCount=4 leftPraiseCount=2",
			"on 30361031 30361032 praiseVal=5 praiseCount=1 diamond=20" }, server =>
		{
			var panel = Enter(new ConcurrentQueue<byte[]>(), server);
			var hold = panel.GetComponentInChildren<CityWarStrongHoldItem>();
			TowerTests.Click(hold, "Button");
			TowerTests.Click(hold, "ButtonPraise");
			var praise = (CityWarPraisePanel)WindowStack.Instance.GetWindow(WindowResId.CityWarPraisePanel);
			GameSession.TickUntil(() => Text(praise, "casteanName") == "Me");
			Assert.Equal("Hi", Text(praise, "lblInput"));
			Assert.Equal(string.Format(LS.Str("ex_c_city_war_ui_desc_20"), 4), Text(praise, "lblAlreadyPraise"));

			TowerTests.Click(praise, "ButtonPraise");
			GameSession.TickUntil(() => WindowStack.Instance.GetWindow(WindowResId.CityWarRedPacketPanel) != null);
			var tip = WindowStack.Instance.GetWindow(WindowResId.CityWarRedPacketPanel);
			Assert.Equal(string.Format(LS.Str("file_cs_CityWarCastellan_8"), 20), Text(tip, "icon_num"));
			Assert.Equal(string.Format(LS.Str("ex_c_city_war_ui_desc_20"), 5), Text(praise, "lblAlreadyPraise"));
			Assert.False(((UIButton)praise.Find("ButtonPraise")).GetComponent<BoxCollider>().enabled);
			tip.Close();

			TowerTests.Click(praise, "spriteBg0");
			Assert.NotNull(WindowStack.Instance.GetWindow(WindowResId.GangNoticePanel));
			WindowStack.Instance.GetWindow(WindowResId.GangNoticePanel).Close();
			praise.Close();
			panel.Close();
		});
	}

	// The log screen asks for the logs (CG_CITY_GET_WAR_LOGS): rows and the hold rewards waiting;
	// claiming them (CG_CITY_GET_HOLD_REWARDS) greys the button. With no rewards the claim button is hidden.
	[Fact]
	public void ReadTheWarLogsAndClaimTheHoldRewards()
	{
		GameSession.Run(new[] {
			"on 30361053 30361054 cityWarLogList[0].logId=1 cityWarLogList[1].logId=2 rewardList[0].type=1 rewardList[0].id=11 rewardList[0].count=3",
			"on 30361055 30361056" }, server =>
		{
			Table("city_war_log", new City_war_logData { id = 1, __log = "Bob took the gate" });
			((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[11] = new ItemData { id = 11, quality = 3, icon = 11 };
			var log = (CityWarLogPanel)WindowStack.Instance.OpenWindow(WindowResId.CityWarLogPanel);
			GameSession.TickUntil(() => log.GetComponentsInChildren<CityWarAwardItem>().Length == 1);
			Assert.Equal(new[] { "Bob took the gate" }, log.GetComponentsInChildren<CityWarLogItem>().Select(i => Text(i, "lblContent")));
			Assert.Equal("3", ((UILabel)log.GetComponentInChildren<CityWarAwardItem>().Find("Label_Num")).text);
			Assert.True(((GameObject)log.Find("ButtonGet")).activeSelf);

			TowerTests.Click(log, "ButtonGet");
			GameSession.TickUntil(() => Text(log, "lblGet") == LS.Str("ex_c_city_war_ui_desc_13"));
			Assert.Empty(GlobalData.CitySystemVo.cityWarAwardList);
			log.Close();
		});
	}

	// Tapping the unfolded stronghold's check button opens it; attacking it costs 5 of item 11, bought in packs of 100.
	static CityWarSiegePanel Siege(CityInnerPanel panel, string owner)
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("common"))[2] = new CommonData { id = 2, __val = "100" };
		((Dictionary<int, object>)DATA.GetItemsByFilename("city_war_stronghold"))[5] = new City_war_strongholdData { id = 5, position = "100,50", iconList = "1,2", gold = 30, attackConsumeId = 70 };
		((Dictionary<int, object>)DATA.GetItemsByFilename("consume"))[70] = new ConsumeData { id = 70, consume_item = "71" };
		((Dictionary<int, object>)DATA.GetItemsByFilename("consume_item"))[71] = new Consume_itemData { id = 71, item_model_id = 11, number = 5 };
		var hold = panel.GetComponentInChildren<CityWarStrongHoldItem>();
		TowerTests.Click(hold, "Button");
		TowerTests.Click(hold, "ButtonCheck");
		var siege = (CityWarSiegePanel)WindowStack.Instance.GetWindow(WindowResId.CityWarSiegePanel);
		GameSession.TickUntil(() => Text(siege, "Label_Name") == owner);
		return siege;
	}

	// Tapping the unfolded palace's check button shows the stronghold (CG_CITY_GET_STRONGHOLD_INFO):
	// owner, gold, attack cost against the stock, defenders; its owner sees the give-up control, and giving it
	// up (CG_GIVE_UP_STRONGHOLD) closes the screen; the pushed change re-flags the city.
	[Fact]
	public void InspectAStrongholdThenGiveItUp()
	{
		GameSession.Run(new[] { HoldInfo,
			"on 30361019 30361020 id=5 strongholdType=2 playerId=7 name=Me sword=120 gangName=Wolves",
			"on 30361041 30361060 strongholdId=5 cityId=1 gangName=Foxes gangIcon=6 flagColor=1" }, server =>
		{
			var sent = new ConcurrentQueue<byte[]>();
			var panel = Enter(sent, server);
			var siege = Siege(panel, "Me");
			Assert.Equal("30", Text(siege, "lblGlod"));
			Assert.Equal("[Wolves]", Text(siege, "lblGangName"));
			Assert.Contains("5/", Text(siege, "Label_Cost"));
			Assert.Equal(12, siege.GetComponentsInChildren<UIGrid>().Single(g => g.name == "Cards").transform.childCount);
			Assert.True(((GameObject)siege.Find("ButtonGiveUp")).activeSelf);

			TowerTests.Click(siege, "ButtonGiveUp");
			Ok();
			GameSession.TickUntil(() => Text(panel, "lblGangName") == "Foxes");
			Assert.True(Sent(sent, 1041));
			Assert.False(siege.gameObject.activeSelf);
			panel.Close();
		});
	}

	// The banner picker lists the colours with the current one selected; the one tapped and
	// confirmed goes back to the caller.
	[Fact]
	public void ChooseABannerColour()
	{
		GameSession.Run(new string[0], () =>
		{
			Table("gang_color", new Gang_colorData { id = 1, r = 255 }, new Gang_colorData { id = 2, b = 255 });
			GlobalData.CitySystemVo.GetBannerVo(1);
			GlobalData.CitySystemVo.GetBannerVo(2);
			var picker = (CityWarBannerColorPanel)WindowStack.Instance.OpenWindow(WindowResId.CityWarBannerColorPanel);
			int chosen = 0;
			picker.SetColor = id => chosen = id;
			picker.ShowBannerColorSelectView(1);
			var grid = ((UIGrid)picker.Find("Grid_Color")).transform;
			UICamera.Click(grid.Find("2").gameObject);
			TowerTests.Click(picker, "Button_Commit");
			Assert.Equal(2, chosen);
			Assert.False(picker.gameObject.activeSelf);
		});
	}
	static string Row(Component row, string path) => row.transform.Find(path).GetComponent<UILabel>().text;

	// The holder's city shop (CG_CITY_GET_GOODS_LIST) lists the goods with price, stock and crystals;
	// a buy (CG_CITY_BUY_GOODS) refreshes its row and the crystals, and the row waits for its restock.
	[Fact]
	public void BuyInTheCityShop()
	{
		GameSession.Run(new[] { HoldInfo.Replace("castellanId=9", "castellanId=7"),
			"on 30361049 30361050 myCrystal=50 cityGoodsList[0].id=1 cityGoodsList[0].itemId=11 cityGoodsList[0].crystal=20 cityGoodsList[0].goodsCount=2 cityGoodsList[0].itemCount=3",
			"on 30361051 30361052 id=1 goodsCount=1 myCrystal=30 cdEndTime=" + (TimeManager.Instance.ServerTimeNow + 60_000) }, server =>
		{
			((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[11] = new ItemData { id = 11, quality = 3, icon = 11 };
			var panel = Enter(new ConcurrentQueue<byte[]>(), server);
			TowerTests.Click(panel, "ButtonShop");
			var shop = WindowStack.Instance.GetWindow(WindowResId.CityWarShopPanel);
			GameSession.TickUntil(() => shop.GetComponentInChildren<CityWarShopItem>() != null);
			var row = shop.GetComponentInChildren<CityWarShopItem>();
			Assert.Equal("50", Text(shop, "lblCrystalNum"));
			Assert.Equal("20", Row(row, "LabelMoney"));
			Assert.Equal(string.Format(LS.Str("ex_c_city_war_ui_desc_25"), 2), Row(row, "lblLeftNum"));

			UICamera.Click(row.transform.Find("LevelUpBtn").gameObject);
			GameSession.TickUntil(() => Text(shop, "lblCrystalNum") == "30");
			Assert.Equal(string.Format(LS.Str("ex_c_city_war_ui_desc_25"), 1), Row(row, "lblLeftNum"));
			Assert.False(row.transform.Find("LevelUpBtn").gameObject.activeSelf);
			Assert.True(row.transform.Find("LabelTip").gameObject.activeSelf);
			shop.Close();
			panel.Close();
		});
	}
	// A player who holds nothing in the city sees why instead of the buy button.
	[Fact]
	public void OnlyTheCityHoldersBuy()
	{
		GameSession.Run(new[] { HoldInfo, "on 30361049 30361050 myCrystal=50 cityGoodsList[0].id=1 cityGoodsList[0].itemId=11 cityGoodsList[0].crystal=20" }, server =>
		{
			((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[11] = new ItemData { id = 11, quality = 3, icon = 11 };
			var panel = Enter(new ConcurrentQueue<byte[]>(), server);
			TowerTests.Click(panel, "ButtonShop");
			var shop = WindowStack.Instance.GetWindow(WindowResId.CityWarShopPanel);
			GameSession.TickUntil(() => shop.GetComponentInChildren<CityWarShopItem>() != null);
			var row = shop.GetComponentInChildren<CityWarShopItem>();
			Assert.False(row.transform.Find("LevelUpBtn").gameObject.activeSelf);
			Assert.Equal(LS.Str("ex_c_city_war_ui_desc_26"), Row(row, "LabelTip"));
			shop.Close();
			panel.Close();
		});
	}

	// A card short of vitality gets the bag's item used on it (CG_CITY_USE_VITALITY) and its vitality back;
	// with the item used up the buy screen opens at the next purchase's price, and buying (CG_CITY_BUY_VILATILY)
	// updates the purchases left.
	[Fact]
	public void UseAndBuyVitalityForACard()
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[110136] = new ItemData { id = 110136 };
		GameSession.Run(new[] { "push 20231004 backpackList[0].itemId=82 backpackList[0].itemModelId=110136 backpackList[0].numb=1",
			"on 30361045 20231005 itemId=82", "on 30361045 30361046 cardId=7101 vitality=100",
			"on 30361073 30361074 buyCount=1", "on 30361047 30361048 buyCount=2 leftBuyVitalityCount=3" }, () =>
		{
			var card = new Civil.Data.Card.CardVO { CardModelId = 7101, FixedData = new Civil.Data.Skill.CardSkillDataVO { CardId = 7101, Name = "Spear" } };
			GlobalData.PlayerVo.GetCardsList().Add(card);
			try
			{
				GameSession.TickUntil(() => GlobalData.ItemDataMng.GetItemNumByModelId(110136) == 1);
				var panel = (CityWarVitalityPanel)WindowStack.Instance.OpenWindow(WindowResId.CityWarVitalityPanel);
				panel.GetVitalityPanel(7101);
				Assert.Equal(string.Format(LS.Str("ex_c_city_war_ui_desc_44"), 1), Text(panel, "lblLeftVitality"));
				TowerTests.Click(panel, "SureButton");
				GameSession.TickUntil(() => card.realVitality == 100);

				Assert.Equal(0, GlobalData.ItemDataMng.GetItemNumByModelId(110136));
				panel = (CityWarVitalityPanel)WindowStack.Instance.OpenWindow(WindowResId.CityWarVitalityPanel);
				panel.GetVitalityPanel(7101);
				TowerTests.Click(panel, "SureButton");
				var buy = WindowStack.Instance.GetWindow(WindowResId.CityWarAddVitalityPanel);
				GameSession.TickUntil(() => Text(buy, "LabelShow") == "20");
				// Past the table's last row (id 2) the price stays the last row's.
				TowerTests.Deliver(new C3036_GC_CITY_GET_BUY_VILATILY { buyCount = 2 });
				Assert.Equal("20", Text(buy, "LabelShow"));
				TowerTests.Click(buy, "Button_Go");
				GameSession.TickUntil(() => GlobalData.CitySystemVo.leftBuyVitalityCount == 3);
				panel.Close();
			}
			finally
			{
				GlobalData.PlayerVo.GetCardsList().Remove(card);
			}
		});
	}
	// Attacking without the cost offers to buy it (CG_FIGHT_CONSUME_BUY); the bought items come to the bag
	// and the reply refreshes the cost; with the cost held the lineup opens on the stronghold's general, and
	// entering battle sends the attack (CG_ATTACK_CITY) with the lineup's cards for the fight and closes the
	// stronghold.
	[Fact]
	public void AttackAStronghold()
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[11] = new ItemData { id = 11, quality = 3, icon = 11 };
		LineupTests.Session(new[] { HoldInfo, "on 30361019 30361020 id=5 strongholdType=1 playerId=9 name=Bob strategosIdList[0].strategosId=301",
			"on 30361043 20231004 backpackList[0].itemId=81 backpackList[0].itemModelId=11 backpackList[0].numb=100", "on 30361043 30361044",
			"on 20086011 20086012 main_strategos=301", "on 30361023 30361024",
			"on 20528100 20528102 strategosModelId=301 cardModelIdList[0].cardModelId=7101", "on 30361027 30361028" }, server =>
		{
			var sent = new ConcurrentQueue<byte[]>();
			var panel = Enter(sent, server);
			var siege = Siege(panel, "Bob");
			Assert.Contains("5/0", Text(siege, "Label_Cost"));
			TowerTests.Click(siege, "Button_Fight");
			Ok();
			GameSession.TickUntil(() => Text(siege, "Label_Cost").Contains("5/100"));
			TowerTests.Click(siege, "Button_Fight");
			var lineup = (BattleLineupPanel)WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel);
			GameSession.TickUntil(() => LineupTests.Shows(LineupTests.Slot(lineup, 0), 7101));
			UICamera.Click((GameObject)lineup.Find("Button_Enter"));
			GameSession.TickUntil(() => Sent(sent, 1027));
			Assert.True(Sent(sent, 1043));
			Assert.Equal(7101, ((Civil.Data.Card.CardVO)WarSceneLoader.CardList[0]).CardModelId);
			Assert.False(siege.gameObject.activeSelf);
			panel.Close();
		});
	}

	// The holder's adjust button opens the defence lineup (CG_GET_HOLD_STRATEGOS): the general, its
	// unlocked slots and the owned cards; a tapped card flies into the first free slot, and the confirmed
	// lineup is saved (CG_CITY_SET_HOLD_STRATEGOS).
	[Fact]
	public void SetTheDefenceLineupOfAHeldStronghold()
	{
		var saved = new List<C3036_CG_CITY_SET_HOLD_STRATEGOS_1021>();
		LineupTests.Session(new[] { HoldInfo, "on 30361019 30361020 id=5 strongholdType=1 playerId=7 name=Me strategosId=301",
			"on 30361077 30361078 strongholdId=5 strategosId=301 strategosList[0].strategosId=301", "on 30361021 30361022" }, server =>
		{
			server.Received += f =>
			{
				if (BitConverter.ToInt16(f, 2) != 1021) return;
				var m = new C3036_CG_CITY_SET_HOLD_STRATEGOS_1021();
				m.Read(new ReadNetPacket(f));
				lock (saved) saved.Add(m);
			};
			var panel = Enter(new ConcurrentQueue<byte[]>(), server);
			var siege = Siege(panel, "Me");
			TowerTests.Click(siege, "adjustButton");
			var lineup = WindowStack.Instance.GetWindow(WindowResId.CityWarLineupPanel);
			var slots = ((UIGrid)lineup.Find("LineupCardList")).transform;
			var owned = ((GameObject)lineup.Find("TroopGrid")).transform;
			GameSession.TickUntil(() => owned.childCount == 2);
			Assert.Equal("Hero", Text(lineup, "Label_Name"));
			Assert.True(slots.Find("1/Sprite_Empty").gameObject.activeSelf);
			Assert.True(slots.Find("2/Sprite_Lock").gameObject.activeSelf);

			UICamera.Click(owned.Cast<Transform>().First(t => t.Find("Sprite_Icon").GetComponent<UISprite>().spriteName == "7102").gameObject);
			GameSession.TickUntil(() => slots.Find("0/Sprite_Icon").GetComponent<UISprite>().spriteName == "7102");
			TowerTests.Click(lineup, "Button_Commit");
			Ok();
			GameSession.TickUntil(() => saved.Count == 1);
			Assert.Equal(new[] { 7102, 0 }, saved[0].cardList[..2].Select(c => c.cardId));
			Assert.Equal((5, 301), (saved[0].strongholdId, saved[0].strategosId));
			Assert.False(lineup.gameObject.activeSelf);
			siege.Close();
			panel.Close();
		});
	}

	// The holder saves the notice of the city he is in (CG_SET_CITY_NOTICE); the reply shows it on the praise screen.
	[Fact]
	public void HolderSetsTheCityNotice()
	{
		GameSession.Run(new[] { HoldInfo, "on 30361029 30361030 id=5 castellanId=7 name=Me", "on 30361033 30361034 notice=Ours" }, server =>
		{
			var sent = new ConcurrentQueue<byte[]>();
			var panel = Enter(sent, server);
			var hold = panel.GetComponentInChildren<CityWarStrongHoldItem>();
			TowerTests.Click(hold, "Button");
			TowerTests.Click(hold, "ButtonPraise");
			var praise = (CityWarPraisePanel)WindowStack.Instance.GetWindow(WindowResId.CityWarPraisePanel);
			GameSession.TickUntil(() => Text(praise, "casteanName") == "Me");
			TowerTests.Click(praise, "spriteBg0");
			var notice = WindowStack.Instance.GetWindow(WindowResId.GangNoticePanel);
			((UIInput)notice.Find("Input_Notice")).value = "Ours";
			TowerTests.Click(notice, "Button_Save");
			GameSession.TickUntil(() => Text(praise, "lblInput") == "Ours");
			var request = new C3036_CG_SET_CITY_NOTICE_1033();
			request.Read(new ReadNetPacket(sent.Last(f => BitConverter.ToInt16(f, 2) == 1033)));
			Assert.Equal((1, "Ours"), (request.cityId, request.notice));
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.GangNoticePanel));
			praise.Close();
			panel.Close();
		});
	}
}

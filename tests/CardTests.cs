using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

/// <summary>The program's start with the stand-in game server answering from a script.</summary>
static class GameSession
{
	static string Views([CallerFilePath] string file = "")
	{
		return Path.Combine(Path.GetDirectoryName(file), "..", "views");
	}

	public static void Run(string[] script, Action play)
	{
		Run(script, _ => play());
	}

	/// <summary>
	/// Starts the program with the sign-in stand-in naming the session's game server: the start signs in, chooses
	/// that server and logs in; play runs once the login reply has come.
	/// </summary>
	public static void Run(string[] script, Action<GameServer> play)
	{
		var server = new GameServer(0, script);
		server.Start();
		bool loggedIn = false;
		ProtocolAction auth = _ => loggedIn = true;
		Messenger.AddListenerProtocol(C2001_GC_PLATFORM_AUTH.CmdKey.ToString(), auth);
		GameObject boot = Start("localhost:" + server.Port);
		try
		{
			TickUntil(() => loggedIn);
			play(server);
		}
		finally
		{
			Messenger.RemoveListenerProtocol(C2001_GC_PLATFORM_AUTH.CmdKey.ToString(), auth);
			Stop(boot);
			server.Stop();
		}
	}

	static string setting;

	/// <summary>Builds the start scene as the engine loads it, the sign-in stand-in's server list naming that game server.</summary>
	public static GameObject Start(string gameServer)
	{
		setting = SignInSdk.GameServer;
		SignInSdk.GameServer = gameServer;
		Resources.folder = Views();
		UnityEngine.Object.Instantiate(Resources.Load("Start/UI Root")).name = "UI Root";
		var boot = new GameObject("Boot");
		boot.AddComponent<GameStart>();
		// After the start's Awake, which reads the localisation that the shipped rows' texts need.
		GlobalData.ResetLogin();
		return boot;
	}

	/// <summary>Leaves the scene (its screens and listeners go with it), then tears the start scene down.</summary>
	public static void Stop(GameObject boot)
	{
		ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
		SignInSdk.GameServer = setting;
		HeartModel.Instance.Stop();
		TimerTaskManager.Instance.UnRegister(OnLineRewardManage.GetInstance().OnLineRwardTimeTask); // the online reward's countdown
		Disconnect();
		WindowStack.Instance.GetWindow(WindowResId.NoticePanel)?.Close();
		UnityEngine.Object.DestroyImmediate(boot);
		UnityEngine.Object.DestroyImmediate(ApplicationGlobal.UIRoot);
	}

	/// <summary>
	/// Closes the connection and drops what it leaves: the frames that came after the last dispatch, and the disconnect
	/// that its reading thread reports once closed. The next test's dispatch would hand them to its own game.
	/// </summary>
	public static void Disconnect()
	{
		FieldInfo disconnected = typeof(NetService).GetField("disconnected", BindingFlags.NonPublic | BindingFlags.Static);
		bool reading = typeof(NetService).GetField("client", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) != null;
		NetService.Close();
		var clock = Stopwatch.StartNew();
		while (reading && !(bool)disconnected.GetValue(null) && clock.ElapsedMilliseconds < 1000)
			System.Threading.Thread.Sleep(1);
		disconnected.SetValue(null, false);
		((ConcurrentQueue<byte[]>)typeof(NetService).GetField("received", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
	}

	/// <summary>Runs the program to the home screen: the server sends the player, the start opens the big map.</summary>
	public static void Home(string[] script, Action<BigMapInstance> play)
	{
		Home(script, (server, bigMap) => play(bigMap));
	}

	public static void Home(string[] script, Action<GameServer, BigMapInstance> play)
	{
		Run(new List<string>(script) { "push 20010103 status=0 playerId=42 playerName=Hero" }.ToArray(), server =>
		{
			TickUntil(() => ApplicationGlobal.gameController.GetSceneInstance() is BigMapInstance bigMap && bigMap.mainUIPanel != null);
			play(server, (BigMapInstance)ApplicationGlobal.gameController.GetSceneInstance());
		});
	}

	/// <summary>Runs frames (the start dispatches what the server sent) until done, 10 s at most.</summary>
	public static void TickUntil(Func<bool> done)
	{
		var clock = Stopwatch.StartNew();
		while (!done() && clock.ElapsedMilliseconds < 10000)
		{
			EngineLoop.Tick(1f / 30f);
			System.Threading.Thread.Sleep(5);
		}
		Assert.True(done());
	}
}

[Collection("Engine")]
[RestoresTables]
public class CardTests
{
	// A diamond draw reaches the server; its reply stores the cards and reaches the tavern's listener.
	[Fact]
	public void TavernDrawStoresTheCardsAndReachesTheTavern()
	{
		var heard = new List<C2020_GC_PUB_DRINK>();
		Callback<C2020_GC_PUB_DRINK> award = r => heard.Add(r);
		Messenger.AddListener(CardSystemEvent.GC_CARD_DEAL.ToString(), award);
		try
		{
			GameSession.Run(new[] { "on 20201003 20201004 cardAddList[0].cardModelId=7101 cardAddList[0]._new=1 cardAddList[0].cardStar=2 cardAddList[1].cardModelId=7102" }, () =>
			{
				CardModel.Instance.CG_CARD_DEAL(1, 0);
				GameSession.TickUntil(() => heard.Count == 1);
			});
		}
		finally
		{
			Messenger.RemoveListener(CardSystemEvent.GC_CARD_DEAL.ToString(), award);
		}
		Assert.Equal(2, heard[0].cardAddList.Length);
		var card = GlobalData.PlayerVo.GetCardVoByModelId(7101);
		Assert.Equal(2, card.CardStar);
		Assert.True(card.IsNew);
		Assert.False(GlobalData.PlayerVo.GetCardVoByModelId(7102).IsNew);
	}

	// The free-draw state lands on the player and refreshes the tavern button's badge.
	[Fact]
	public void FreeDrawStateRefreshesTheTavernBadge()
	{
		int refreshed = 0;
		Callback refresh = () => refreshed++;
		Messenger.AddListener(CardSystemEvent.RefreshCardData.ToString(), refresh);
		try
		{
			GameSession.Run(new[] { "on 20201001 20201002 diamondTime=0 goldTime=60000 leftDiamondCount=1 goldCount=5 cupCount=3" }, () =>
			{
				CardModel.Instance.CG_CARD_FREE_DEAL();
				GameSession.TickUntil(() => refreshed == 1);
			});
		}
		finally
		{
			Messenger.RemoveListener(CardSystemEvent.RefreshCardData.ToString(), refresh);
		}
		Assert.Equal(60000, GlobalData.PlayerVo.GoldTime);
		Assert.Equal(1, GlobalData.PlayerVo.DiamondCount);
		Assert.Equal(3, GlobalData.PlayerVo.cup);
	}

	// Bought wine tells the tavern; a refused star upgrade shows the error and reports card 0,
	// an accepted one updates the held card.
	[Fact]
	public void WineAndStarUpgradeRepliesAndARefusal()
	{
		var stars = new List<int>();
		int wine = 0;
		Callback<int> star = id => stars.Add(id);
		Callback bought = () => wine++;
		Messenger.AddListener(CardSystemEvent.CARDSYSTEM_CARD_ADD_STAR_ADDPROPERTY.ToString(), star);
		Messenger.AddListener(CardSystemEvent.DrawUseWineBack.ToString(), bought);
		try
		{
			GameSession.Run(new[] {
				"on 20201007 20201008",
				"on 20076030 20076031 cardList[0].cardModelId=7201 cardList[0].cardStar=1",
				"on 20076037 20076038 status=1",
				"on 20076037 20076038 cardModelId=7201 cardStar=3 attrList[0].attrId=atk attrList[0].attrValue=5" }, () =>
			{
				CardModel.Instance.CG_PUB_BUY_WINE(2);
				CardModel.Instance.CG_CARD_INFO();
				GameSession.TickUntil(() => wine == 1 && GlobalData.PlayerVo.GetCardVoByModelId(7201) != null);
				CardModel.Instance.CG_CARD_STAR_LEVEL(7201);
				GameSession.TickUntil(() => stars.Count == 2);
			});
		}
		finally
		{
			Messenger.RemoveListener(CardSystemEvent.CARDSYSTEM_CARD_ADD_STAR_ADDPROPERTY.ToString(), star);
			Messenger.RemoveListener(CardSystemEvent.DrawUseWineBack.ToString(), bought);
		}
		Assert.Equal(new[] { 0, 7201 }, stars);
		var card = GlobalData.PlayerVo.GetCardVoByModelId(7201);
		Assert.Equal(3, card.CardStar);
		Assert.Equal(5f, card.tempAttrValue.GetTotalValue(card.CardAtrributeVo.GetAttributeValueVo("atk")));
	}

	// The embattle reply: the embattle update makes its general the current one with the merged swords and cards
	// and tells the general screens; a refused update changes nothing.
	[Fact]
	public void EmbattleUpdateSetsTheCurrentGeneral()
	{
		int updated = 0;
		Callback update = () => updated++;
		Messenger.AddListener(StrategosModuleEvent.STRATEGOS_UPDATE.ToString(), update);
		try
		{
			GameSession.Run(new string[0], () =>
			{
				TowerTests.Deliver(new C2052_GC_EMBATTLE_UPDATE { strategosModelId = 5, synthesisSword = 3, cardModelIdList = new[] { new listCardModelId { id = 7101 }, new listCardModelId { id = 0 } } });
				TowerTests.Deliver(new C2052_GC_EMBATTLE_UPDATE { status = 2, strategosModelId = 6 });
			});
		}
		finally
		{
			Messenger.RemoveListener(StrategosModuleEvent.STRATEGOS_UPDATE.ToString(), update);
		}
		var general = GlobalData.Strategosvo.CurrentStrategos;
		Assert.Equal(1, updated);
		Assert.Equal(5, general.StrategosId);
		Assert.Equal(3, general.SwordCount);
		Assert.Equal(new[] { 7101, 0 }, general.CityWarCards);
	}

	static T Row<T>(string table, int id, T row)
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename(table))[id] = row;
		return row;
	}

	// The tavern asks for its free draws on opening; a gold draw's reply shows the drawn card (the
	// shipped card 1001) in its pack, and a tap on the pack reveals the card's face with its name.
	[Fact]
	public void TavernShowsFreeDrawsAndRevealsAGoldDraw()
	{
		Row("common", 1801, new CommonData { id = 1801, __val = "3" });
		GameSession.Run(new[] {
			"on 20201001 20201002 goldTime=0 goldCount=2 diamondTime=9000 leftDiamondCount=0 cupCount=4",
			"on 20201003 20201004 cardAddList[0].type=1 cardAddList[0].cardModelId=1001 cardAddList[0].cardStar=2" }, () =>
		{
			var panel = (CardBagPanel)WindowStack.Instance.OpenWindow(WindowResId.CardBagPanel);
			GameSession.TickUntil(() => GlobalData.PlayerVo.GoldCount == 2);
			Assert.Equal("4", panel.transform.Find("labelCup").GetComponent<UILabel>().text);
			EngineLoop.Tick(1f); // the tavern drops a click within 0.8 s (engine time) of the last one, of any screen
			UICamera.Click(panel.transform.Find("btnGoldBuyOne").gameObject);
			GameSession.TickUntil(() => panel.transform.Find("panelAwardObj").gameObject.activeSelf);
			var shown = panel.transform.Find("panelAwardObj/oneAwardObj/0");
			Assert.Equal("1001", shown.Find("CommonItem/Sprite_Icon").GetComponent<UISprite>().spriteName);
			Assert.True(shown.Find("Stars/Sprite1").gameObject.activeSelf);
			Assert.False(shown.Find("Stars/Sprite2").gameObject.activeSelf);
			GameObject pack = panel.transform.Find("EffectClickBox").gameObject;
			GameSession.TickUntil(() => pack.activeInHierarchy);
			UICamera.Click(pack);
			Transform face = panel.transform.Find("panelCardObj/CardPrefab");
			GameSession.TickUntil(() => face.gameObject.activeInHierarchy);
			Assert.Equal("card_1001", face.Find("Name").GetComponent<UILabel>().text);
			Assert.Equal("1001", face.Find("Icon").GetComponent<UISprite>().spriteName);
			panel.Close();
		});
		GlobalData.PlayerVo.GetCardsList().Clear();
	}

	// The tavern's wine button opens the cellar, a row per pub_wine row; buying with enough diamonds (as
	// the server counts them) reaches the server, short of diamonds it asks first and sends nothing.
	[Fact]
	public void CellarBuysWineOnlyWithEnoughDiamonds()
	{
		Row("pub_wine", 2, new Pub_wineData { id = 2, diamond = 50, wineCount = 5 });
		int bought = 0;
		Callback wine = () => bought++;
		Messenger.AddListener(CardSystemEvent.DrawUseWineBack.ToString(), wine);
		try
		{
			GameSession.Run(new[] { "on 20201007 20201008", "push 20010112 diamond=10" }, () =>
			{
				var bag = WindowStack.Instance.OpenWindow(WindowResId.CardBagPanel);
				UICamera.Click(bag.transform.Find("wineButton").gameObject);
				var cellar = WindowStack.Instance.GetWindow(WindowResId.CellarPanel);
				var row = cellar.transform.Find("CellarGrid").GetChild(0);
				Assert.Equal("5", row.Find("LabelNum").GetComponent<UILabel>().text);
				GameSession.TickUntil(() => GlobalData.PlayerVo.diamond == 10);
				UICamera.Click(row.Find("BuyButton").gameObject);
				Assert.True(ApplicationGlobal.alert.Alert.gameObject.activeSelf);
				ApplicationGlobal.alert.Alert.gameObject.SetActive(false);
				TowerTests.Deliver(new C2001_GC_UPDATE_DIAMOND { diamond = 50 });
				UICamera.Click(row.Find("BuyButton").gameObject);
				GameSession.TickUntil(() => bought == 1);
				cellar.Close();
				bag.Close();
			});
		}
		finally
		{
			Messenger.RemoveListener(CardSystemEvent.DrawUseWineBack.ToString(), wine);
		}
	}

	// A troop card's preview shows a skill icon per skill of its troop row.
	[Fact]
	public void PreviewShowsTheTroopSkills()
	{
		Row("troop", 9301, new TroopData { id = 9301, card_id = "7302", skill_id = "41,42" });
		var card = new Civil.Data.Card.CardVO { CardModelId = 7302, FixedData = new Civil.Data.Skill.CardSkillDataVO { CardId = 7302, CardType = Civil.Const.CardDataType.TROOP_CARD } };
		GameSession.Run(new string[0], () =>
		{
			var panel = (CardPreviewPanel)WindowStack.Instance.OpenWindow(WindowResId.CardPreviewPanel);
			panel.SetCardData(card, true);
			var skills = panel.transform.Find("skills");
			Assert.Equal(2, skills.childCount);
			Assert.Equal("42", skills.GetChild(1).GetComponent<TroopSkill>().GetComponentInChildren<UISprite>().spriteName);
			Assert.Equal(7302, panel.transform.Find("cardPrefab").GetComponent<CardPrefabInfoManager>().Card.CardModelId);
			panel.Close();
		});
	}

	// The card tooltip shows the card it is given on its big card.
	[Fact]
	public void CardTooltipShowsTheCard()
	{
		var card = new Civil.Data.Card.CardVO { CardModelId = 7303 };
		GameSession.Run(new string[0], () =>
		{
			var go = ResourceLoader.Instantiate("UI/Tooltip/TooltipCardInfo");
			var tooltip = go.AddComponent<TooltipCardInfo>();
			tooltip.Initialize();
			tooltip.ShowBigCardView(card);
			Assert.Same(card, go.transform.Find("CardPrefab").GetComponent<CardPrefabInfoManager>().Card);
			UnityEngine.Object.DestroyImmediate(go);
		});
	}

	// The card button badges a new (red-dot) card first; without one, a card with the pieces to rise a star.
	[Fact]
	public void CardButtonBadgesNewCardsBeforeUpgrades()
	{
		Row("card", 7401, new CardData { id = 7401 });
		Row("card", 7402, new CardData { id = 7402 });
		GameSession.Run(new[] { "on 20076030 20076031 cardList[0].cardModelId=7401 cardList[0].cardAcquire=1 cardList[0].cardRedHot=1 " +
			"cardList[1].cardModelId=7402 cardList[1].cardAcquire=1 cardList[1].cardStar=2 cardList[1].cardItemNum=10 cardList[1].risingStarNum=10" }, () =>
		{
			CardModel.Instance.CG_CARD_INFO();
			GameSession.TickUntil(() => GlobalData.PlayerVo.GetCardVoByModelId(7402) != null);
		});
		var fresh = GlobalData.PlayerVo.GetCardVoByModelId(7401);
		foreach (var card in GlobalData.PlayerVo.GetCardsList())
			card.FixedData.CardType = Civil.Const.CardDataType.Soldier;
		var button = new GameObject("CardButton");
		new GameObject("SpriteHint").transform.parent = button.transform;
		new GameObject("SpriteNew").transform.parent = button.transform;
		button.AddComponent<ItemButtonDailyCard>();
		try
		{
			Messenger.Broadcast(CardSystemEvent.UpdateMainRedTips.ToString());
			Assert.True(button.transform.Find("SpriteNew").gameObject.activeSelf);
			Assert.False(button.transform.Find("SpriteHint").gameObject.activeSelf);
			fresh.CardRedHot = 0;
			Messenger.Broadcast(CardSystemEvent.UpdateMainRedTips.ToString());
			Assert.False(button.transform.Find("SpriteNew").gameObject.activeSelf);
			Assert.True(button.transform.Find("SpriteHint").gameObject.activeSelf);
		}
		finally
		{
			UnityEngine.Object.DestroyImmediate(button);
		}
	}

	// The card screen (the home screen's card button) asks for the player's cards and shows a tile each. A tile's tap opens the
	// get-way screen for an unheld card, the property or magic screen for a held troop or skill card (a troop
	// row naming the card makes it a troop card), and converts when the pieces suffice; a card's star-up sends
	// the upgrade, whose reply redraws its stars.
	[Fact]
	public void CardScreenTilesOpenTheirScreensConvertAndRiseAStar()
	{
		foreach (int id in new[] { 7501, 7502, 7503, 7504 })
			Row("card", id, new CardData { id = id });
		Row("troop", 9501, new TroopData { id = 9501, card_id = "7501" });
		Row("troop", 9503, new TroopData { id = 9503, card_id = "7503" });
		Row("card_beginner", 750310, new Card_beginnerData { id = 750310, consume_id = 75 });
		Row("consume", 75, new ConsumeData { id = 75 });
		var sent = new List<short>();
		GameSession.Home(new[] {
			"on 20076030 20076031 cardList[0].cardModelId=7501 cardList[0].cardQuality=1 cardList[0].risingStarNum=10 " +
			"cardList[1].cardModelId=7502 cardList[1].cardAcquire=1 cardList[1].cardQuality=1 " +
			"cardList[2].cardModelId=7503 cardList[2].cardAcquire=1 cardList[2].cardQuality=1 cardList[2].cardStar=1 " +
			"cardList[3].cardModelId=7504 cardList[3].cardQuality=1 cardList[3].cardItemNum=10 cardList[3].risingStarNum=10",
			"on 20076037 20076038 cardModelId=7503 cardStar=2" }, (server, bigMap) =>
		{
			server.Received += frame => { lock (sent) sent.Add(BitConverter.ToInt16(frame, 2)); };
			TowerTests.Click(bigMap.mainUIPanel, "CardButton");
			var panel = WindowStack.Instance.GetWindow(WindowResId.CardPanel);
			Transform grid = ((UIGrid)panel.Find("CardGrid")).transform;
			GameSession.TickUntil(() => grid.childCount == 4);
			// Each screen a tap opens is closed again, which shows the card screen again.
			Type Tap(int id, WindowRes opens)
			{
				UICamera.Click(grid.Find(id + "/" + id).gameObject);
				WindowBase opened = opens == null ? null : WindowStack.Instance.GetWindow(opens);
				opened?.Close();
				return opened?.GetType();
			}
			Assert.Equal(typeof(CardGetWayPanel), Tap(7501, WindowResId.CardGetWayPanel));
			Assert.Equal(typeof(CardPropertyPanel), Tap(7503, WindowResId.CardPropertyPanel));
			Assert.Equal(typeof(CardMagicPanel), Tap(7502, WindowResId.CardMagicPanel));
			Tap(7504, null);
			GameSession.TickUntil(() => sent.Contains(6049));
			Assert.False(grid.Find("7503/7503/Stars/Stars/Star1").gameObject.activeSelf);
			UICamera.Click(grid.Find("7503/Button_Star").gameObject);
			GameSession.TickUntil(() => GlobalData.PlayerVo.GetCardVoByModelId(7503).CardStar == 2);
			Assert.True(grid.Find("7503/7503/Stars/Stars/Star1").gameObject.activeSelf);
			WindowStack.Instance.DestoryAll();
		});
		GlobalData.PlayerVo.GetCardsList().Clear();
	}

	// The shipped troop card's tile (card_beginner row 100220) shows its six slot materials (beside the
	// hidden template), the equipped one's ore.
	[Fact]
	public void ShippedTroopCardTileShowsItsMaterials()
	{
		GameSession.Home(new[] { "on 20076030 20076031 cardList[0].cardModelId=1002 cardList[0].cardAcquire=1 cardList[0].cardQuality=2 " +
			"cardList[0].equipList[0].itemId=2001" }, bigMap =>
		{
			TowerTests.Click(bigMap.mainUIPanel, "CardButton");
			Transform grid = ((UIGrid)WindowStack.Instance.GetWindow(WindowResId.CardPanel).Find("CardGrid")).transform;
			GameSession.TickUntil(() => grid.childCount == 1);
			Transform materials = grid.Find("1002/1002/Materials");
			Assert.Equal(7, materials.childCount);
			Assert.Equal("2001", materials.Find("0/Sprite_Icon").GetComponent<UISprite>().spriteName);
			WindowStack.Instance.DestoryAll();
		});
		GlobalData.PlayerVo.GetCardsList().Clear();
	}

	// The grades' cards screen shows a row per grade; cards of grades above the player's best are locked.
	[Fact]
	public void GradeRowsLockTheCardsAboveTheBestGrade()
	{
		Row("qualifying_grade", 1, new Qualifying_gradeData { id = 1, cards = "7601" });
		Row("qualifying_grade", 2, new Qualifying_gradeData { id = 2, cards = "7602:7603" });
		var cards = GlobalData.PlayerVo.GetCardsList();
		foreach (int id in new[] { 7601, 7602, 7603 })
			cards.Add(new Civil.Data.Card.CardVO { CardModelId = id, FixedData = new Civil.Data.Skill.CardSkillDataVO { CardId = id, Name = "C" + id } });
		GlobalData.QualifyingMng.MyMaxGrade = 1;
		try
		{
			GameSession.Run(new string[0], () =>
			{
				var panel = (QualifyingCardsPanel)WindowStack.Instance.OpenWindow(WindowResId.QualifyingCardsPanel);
				panel.ShowPanel(1);
				var rows = panel.transform.Find("ScrollView/Rows");
				Assert.Equal(3, rows.childCount);
				Transform Cell(int row, int i) => rows.GetChild(row).Find("CardContainer").GetChild(i);
				Assert.Equal("C7601", Cell(1, 0).Find("Label_Name").GetComponent<UILabel>().text);
				Assert.False(Cell(1, 0).Find("Sprite_Lock").gameObject.activeSelf);
				Assert.True(Cell(2, 1).Find("Sprite_Lock").gameObject.activeSelf);
				Assert.Equal("7603", Cell(2, 1).Find("7603/Sprite_Icon").GetComponent<UISprite>().spriteName);
				panel.Close();
			});
		}
		finally
		{
			cards.RemoveAll(c => c.CardModelId / 100 == 76);
			GlobalData.QualifyingMng.MyMaxGrade = 0;
		}
	}
}

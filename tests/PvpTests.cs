using System.Linq;
using Xunit;
[Collection("Engine")]
[RestoresTables]
public class PvpTests
{
	// The colosseum screen asks for its state and shows the attempts left; entering goes
	// through the lineup, whose enter button sends the challenge; a cooldown shuts the entry, a refusal changes nothing.
	[Fact]
	public void ColosseumShowsAttemptsAndChallenges()
	{
		bool fight = false;
		LineupTests.Session(new[] { "on 20601001 20601002 times=2 freeTimes=5 tips=990012", "on 20601003 20601004",
			"on 20528100 20528102 strategosModelId=301 cardModelIdList[0].cardModelId=7101" }, server =>
		{
			((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("item"))[501] = new ItemData { id = 501, quality = 2 };
			((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("new_output"))[990012] = new New_outputData { id = 990012, output_item = "501:1:3:3" };
			GlobalData.OutputDataMng.InitData();
			server.Received += frame => fight |= System.BitConverter.ToInt16(frame, 2) == 1003;
			var panel = WindowStack.Instance.OpenWindow(WindowResId.ColosseumPanel);
			var times = (UILabel)panel.Find("lblTimes");
			GameSession.TickUntil(() => times.text.EndsWith("/5)"));
			Assert.Contains("3", times.text);
			Assert.Equal(1, ((UnityEngine.GameObject)panel.Find("Reward")).transform.GetChild(0).childCount);
			TowerTests.Click(panel, "btnEnter");
			var lineup = (BattleLineupPanel)WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel);
			Assert.Equal(BattleType.ARENA_FIGHT, GameCommonValue.Battle);
			GameSession.TickUntil(() => LineupTests.Shows(LineupTests.Slot(lineup, 0), 7101));
			TowerTests.Click(lineup, "Button_Enter");
			GameSession.TickUntil(() => fight);

			TowerTests.Deliver(new C2060_GC_COLOSSEUM_SYSTEM { times = 2, freeTimes = 5, cdTime = 5000, tips = 990012 });
			GameSession.TickUntil(() => !((UIButton)panel.Find("btnEnter")).GetComponent<UnityEngine.Collider>().enabled);
			TowerTests.Deliver(new C2060_GC_COLOSSEUM_SYSTEM { status = 1 });
			Assert.Equal(5000, GlobalData.ColosseumManager.CdTimes);
			panel.Close();
		});
	}

	// Qualifying data: the info reply fills QualifyingMng and places the score on the ladder's grade.
	[Fact]
	public void QualifyingInfoFillsTheManager()
	{
		GameSession.Run(new[] { "on 20061001 20061002 score=120 wins=4 nextWinNum=3" }, () =>
		{
			var ranks = (System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("rank");
			ranks[7] = new RankData { id = 7, min_rank = 100, max_rank = 199, distance_id = 2, star = 1 };
			QualifyingModel.Instance.CG_QUALIFYING_INFO();
			GameSession.TickUntil(() => GlobalData.QualifyingMng.score == 120);
			Assert.Equal(4, GlobalData.QualifyingMng.wins);
			Assert.Equal(3, GlobalData.QualifyingMng.nextCwNum);
			Assert.Equal(7, GlobalData.QualifyingMng.rankId);
			Assert.Null(GlobalData.QualifyingMng.GetQualifyingVoByScore(200));
			ranks.Remove(7);
		});
	}

	// Fair play: the lobby asks for its rooms; the reply loads each room's deck, shows the points left
	// and a tile per room, locked outside its weekdays.
	[Fact]
	public void FairPlayLobbyShowsRoomsAndPoints()
	{
		GameSession.Run(new[] { "on 20771003 20771004 leftScore=40 score=10 maxScore=10 fairPlayRoomList[0].type=0 fairPlayRoomList[0].fairPlayDeck=3 fairPlayRoomList[0].joinPlayerCount=7" }, _ =>
		{
			((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("fair_play_deck"))[3] = new Fair_play_deckData { id = 3, cards = "901", strategos = "902" };
			var panel = WindowStack.Instance.OpenWindow(WindowResId.FairPlayingPanel);
			GameSession.TickUntil(() => ((UILabel)panel.Find("LabelCount")).text == "40");
			Assert.True(((UILabel)panel.Find("LabelCountTips")).gameObject.activeSelf);
			var tile = ((UIGrid)panel.Find("Grid")).transform.Find("0");
			Assert.True(tile.Find("SpriteLock").gameObject.activeSelf);
			Assert.Equal(3, GlobalData.FairPlayingManager.embattleDic[0].deckId);
			panel.Close();
		});
	}

	// Fair play: the matching screen counts the seconds and sends the match request for the chosen room
	// at the fourth; from then on the cancel button is shut.
	[Fact]
	public void MatchScreenSendsTheMatchRequest()
	{
		bool match = false;
		GameSession.Run(new string[0], server =>
		{
			server.Received += frame => match |= System.BitConverter.ToInt16(frame, 0) == 2077 && System.BitConverter.ToInt16(frame, 2) == 1005;
			var talk = (System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("qualifying_talk");
			talk[1] = new Qualifying_talkData { id = 1, description = "searching" };
			talk[2] = new Qualifying_talkData { id = 2, description = "never picked" };
			GameCommonValue.Battle = BattleType.BATTLE_TYPE_QUALIFYING;
			var panel = WindowStack.Instance.OpenWindow(WindowResId.BattleMatchPanel);
			GameSession.TickUntil(() => match);
			Assert.False(((UIButton)panel.Find("MatchBtn")).GetComponent<UnityEngine.Collider>().enabled);
			Assert.Contains("searching", ((UILabel)panel.Find("LabelWordMatch")).text);
			panel.Close();
		});
	}

	// The lineup save: the lineup is sent as exactly the grid's slots, empty ones as card 0.
	[Fact]
	public void FairPlayLineupFillsEveryGridSlot()
	{
		var mng = new FairPlayingManager();
		mng.Initialize();
		var deck = new FairPlayEmbattleInfoVo { lineupGridCount = 3 };
		deck.curCardList.Add(new Civil.Data.Card.CardVO { FightCardId = 5 });
		deck.curCardList.Add(null);
		mng.embattleDic.Add(0, deck);
		Assert.Equal(new[] { 5, 0, 0 }, System.Linq.Enumerable.Select(mng.GetCurLineupRealCard(), c => c.fairPlayCardId));
		mng.CurLevel = 1;
		Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => mng.GetCurEmbattle());
	}
	// The hub asks for the modes and shows a tile for each ("order_type"); a mode out of its
	// days stays shut, an open one leads to its lobby.
	[Fact]
	public void PvpHubShowsTheModesAndOpensFairPlay()
	{
		string week = "";
		for (int d = 0; d < 7; d++)
			week += " pvpList[1].fairPlayWeekList[" + d + "].week=" + d;
		GameSession.Run(new[] { "on 20771001 20771002 pvpList[0].pvpType=0 pvpList[1].pvpType=2 pvpList[1].startTime=00:00:00 pvpList[1].endTime=23:59:59" + week }, () =>
		{
			((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("fair_pvp_open"))[1] = new Fair_pvp_openData { id = 1, pvpType = 2, order = 3 };
			var hub = (PVPOpenInfoPanel)WindowStack.Instance.OpenWindow(WindowResId.PVPOpenInfoPanel);
			var list = ((UIGrid)hub.Find("Grid")).transform;
			GameSession.TickUntil(() => list.Find("3_2") != null);
			Assert.True(list.Find("0_0/SpriteLock").gameObject.activeSelf);
			// Shown again, the hub asks again; the reply's tiles replace the old ones.
			var old = list.GetChild(0);
			WindowStack.Instance.OpenWindow(WindowResId.PVPOpenInfoPanel);
			GameSession.TickUntil(() => old.parent != list || list.childCount > 2);
			Assert.Equal(2, list.childCount);
			UICamera.Click(list.Find("0_0").gameObject);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.QualifyingPanel));
			UICamera.Click(list.Find("3_2").gameObject);
			Assert.NotNull(WindowStack.Instance.GetWindow(WindowResId.FairPlayingPanel));
			WindowStack.Instance.GetWindow(WindowResId.FairPlayingPanel).Close();
			hub.Close();
		});
	}

	// The ranked screen opened on its info reply (score 120, two wood chests, the timer chest in 1 s), with
	// grades 7 (100-199) and 8 (200-299, a tier up), chest treasure 501 and the lineup's player.
	static void Qualifying(string[] script, System.Action<GameServer, QualifyingPanel> play)
	{
		var ranks = (System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("rank");
		ranks[7] = new RankData { id = 7, min_rank = 100, max_rank = 199, distance_id = 2, star = 1, info = "Silver" };
		ranks[8] = new RankData { id = 8, min_rank = 200, max_rank = 299, distance_id = 3, star = 1, info = "Gold" };
		((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("common_treasure"))[501] = new Common_treasureData { id = 501 };
		((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("qualifying_talk"))[1] = new Qualifying_talkData { id = 1, description = "searching" };
		GlobalData.QualifyingMng.isStart = false;
		var all = new System.Collections.Generic.List<string>(script) { "on 20061001 20061002 score=120 nextWinNum=3 woodList[0].id=11 woodList[1].id=12 cbResetTime=1000" };
		try
		{
			LineupTests.Session(all.ToArray(), server =>
			{
				var panel = (QualifyingPanel)WindowStack.Instance.OpenWindow(WindowResId.QualifyingPanel);
				GameSession.TickUntil(() => ((UILabel)panel.Find("lblIntergal")).text == "120");
				try { play(server, panel); }
				finally { panel.Close(); }
			});
		}
		finally
		{
			ranks.Remove(7);
			ranks.Remove(8);
		}
	}

	static bool Active(QualifyingPanel panel, string name) => ((UnityEngine.GameObject)panel.Find(name)).activeSelf;

	// Matching goes through the lineup; a second click in the first three seconds cancels
	// (nothing sent), a run past them sends the match request; the server's removal ends it.
	[Fact]
	public void RankedMatchingStartsCancelsAndSends()
	{
		bool match = false;
		Qualifying(new[] { "on 20061039 20061040", "on 20528100 20528102 strategosModelId=301 cardModelIdList[0].cardModelId=7101" }, (server, panel) =>
		{
			server.Received += frame => match |= System.BitConverter.ToInt16(frame, 2) == 1005;
			for (int run = 0; run < 2; run++)
			{
				UnityEngine.EngineLoop.Tick(1f);
				TowerTests.Click(panel, "btnMatch");
				BattleLineupPanel lineup = null;
				GameSession.TickUntil(() => (lineup = (BattleLineupPanel)WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel)) != null
					&& LineupTests.Shows(LineupTests.Slot(lineup, 0), 7101));
				TowerTests.Click(lineup, "Button_Enter");
				Assert.True(Active(panel, "timePanelObj"));
				Assert.False(Active(panel, "containerObj"));
				if (run == 0)
				{
					UnityEngine.EngineLoop.Tick(1f);
					TowerTests.Click(panel, "btnMatch");
					GameSession.TickUntil(() => Active(panel, "containerObj"));
					Assert.False(match);
				}
			}
			GameSession.TickUntil(() => match);
			TowerTests.Deliver(new C2006_GC_QUALIFYING_REMOVE_MATCH());
			Assert.True(Active(panel, "containerObj"));
			Assert.False(Active(panel, "timePanelObj"));
		});
	}

	// A waiting wood chest is claimed; the reply opens the chest window with the chest's name and its reward,
	// and the count drops; while another wood chest waits, the window's button claims it. An empty chest sends
	// nothing; before the season starts matching is refused.
	[Fact]
	public void ClaimingAChestOpensItAndCountsDown()
	{
		int claims = 0;
		Qualifying(new[] { "on 20061011 20061012 id=501 treasureType=0 rewardList[0].id=9 rewardList[0].count=3" }, (server, panel) =>
		{
			server.Received += frame => claims += System.BitConverter.ToInt16(frame, 2) == 1011 ? 1 : 0;
			GlobalData.TreasureDataManager.GetTreasureById(501).treasureName = "Wood chest";
			Assert.Equal("2", ((UILabel)panel.Find("lblWoodTreasureNum")).text);
			TowerTests.Click(panel, "woodTreasureObj");
			GameSession.TickUntil(() => WindowStack.Instance.GetWindow(WindowResId.OpenTreasureChestsPanel) != null);
			Assert.Equal("1", ((UILabel)panel.Find("lblWoodTreasureNum")).text);
			Assert.Equal(new[] { 12 }, GlobalData.QualifyingMng.woodTreasureList.curList);
			var chest = WindowStack.Instance.GetWindow(WindowResId.OpenTreasureChestsPanel);
			Assert.Equal("Wood chest", ((UILabel)chest.Find("LabelTitle")).text);
			Assert.Equal("3", ((UIGrid)chest.Find("Grid")).transform.GetChild(0).Find("LabelNum").GetComponent<UILabel>().text);
			TowerTests.Click(chest, "ButtonGoOn");
			GameSession.TickUntil(() => claims == 2);
			chest.Close();
			TowerTests.Click(panel, "globTreasureObj");
			GlobalData.QualifyingMng.isStart = false;
			TowerTests.Click(panel, "btnMatch");
			GameSession.TickUntil(() => true);
			Assert.Equal(2, claims);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel));
		});
	}

	// When the timer chest's countdown ends the screen asks for it again; the reply's chest lights it.
	[Fact]
	public void TimerChestRefreshesWhenItsCountdownEnds()
	{
		Qualifying(new[] { "on 20061025 20061026 id=31" }, (_, panel) =>
		{
			Assert.False(((UISprite)panel.Find("SpriteTimerHint")).gameObject.activeSelf);
			GameSession.TickUntil(() => ((UISprite)panel.Find("SpriteTimerHint")).gameObject.activeSelf);
			Assert.Equal("1", ((UILabel)panel.Find("TimerNum")).text);
			Assert.Equal(new[] { 31 }, GlobalData.QualifyingMng.timerTreasureList);
		});
	}

	static string Row(WindowBase window, int row, string label) => ((UIGrid)window.Find("Grid")).transform.GetChild(row).Find(label).GetComponent<UILabel>().text;

	// The season, rank, grade cards and tips buttons open their windows: the season window shows the player's
	// season and its ranking from the server, the rank window the ranking of the type it asks for (101), the tips
	// window the season rewards of the table.
	[Fact]
	public void QualifyingButtonsOpenTheirWindows()
	{
		var seasons = (System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("qualifying_season");
		seasons[1] = new Qualifying_seasonData { id = 1, minRank = 1, maxRank = 10, outputId = 990071 };
		Qualifying(new[] { "on 20061029 20061030 matchCount=9 winCount=6 rank=3 score=140 seasonRankList[0].rank=1 seasonRankList[0].name=Ann seasonRankList[0].score=300",
			"on 20171001 20171002 type=101 ranklistList[0].ranking=1 ranklistList[0].name=Bob ranklistList[0].score=77" }, (server, panel) =>
		{
			int rankType = 0;
			server.Received += frame => { if (System.BitConverter.ToInt16(frame, 0) == 2017) rankType = System.BitConverter.ToInt32(frame, 4); };
			((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("item"))[501] = new ItemData { id = 501, __name = "axe" };
			((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("new_output"))[990071] = new New_outputData { id = 990071, output_item = "501:1:3:3" };
			GlobalData.OutputDataMng.InitData();
			TowerTests.Click(panel, "btnSeason");
			var season = WindowStack.Instance.GetWindow(WindowResId.QualifyingSeasonPanel);
			GameSession.TickUntil(() => ((UILabel)season.Find("LabelScore")).text == "140");
			Assert.Equal(new[] { "9", "6", "3" }, new[] { "LabelMatch", "LabelWin", "LabelRank" }.Select(l => ((UILabel)season.Find(l)).text));
			Assert.Equal("Ann", Row(season, 0, "LabelName"));
			season.Close();
			TowerTests.Click(panel, "btnRank");
			var rank = WindowStack.Instance.GetWindow(WindowResId.RankPanel);
			GameSession.TickUntil(() => ((UIGrid)rank.Find("Grid")).transform.childCount == 1);
			Assert.Equal(new[] { "1", "Bob", "77" }, new[] { "LabelRank", "LabelName", "LabelScore" }.Select(l => Row(rank, 0, l)));
			Assert.Equal(101, rankType);
			rank.Close();
			TowerTests.Click(panel, "btnCards");
			WindowStack.Instance.GetWindow(WindowResId.QualifyingCardsPanel).Close();
			TowerTests.Click(panel, "btnTimeTip");
			var tips = WindowStack.Instance.GetWindow(WindowResId.QualifyingTipPanel);
			Assert.Equal("1-10", Row(tips, 0, "LabelRank"));
			Assert.Equal(LSTransfer.Get("axe") + " x3", Row(tips, 0, "LabelReward"));
			tips.Close();
		});
		seasons.Remove(1);
	}

	// A match's result that reaches the next tier shows the old grade, then the new one after the
	// rise; the shown grade moves on.
	[Fact]
	public void GradeRiseShowsAfterTheMatch()
	{
		Qualifying(new string[0], (_, panel) =>
		{
			var grade = (UILabel)panel.Find("lblDisance");
			Assert.Equal("Silver", grade.text);
			TowerTests.Deliver(new C2006_GC_QUALIFYING_DATA { score = 250 });
			Assert.Equal("Silver", grade.text);
			Assert.Equal(8, GlobalData.QualifyingMng.rankId);
			GameSession.TickUntil(() => grade.text == "Gold");
			Assert.Equal("250", ((UILabel)panel.Find("lblIntergal")).text);
		});
	}

	// Fair play: a room's tile opens the lineup, which asks for the room's deck; the reply loads the
	// fixed general and cards into the slots and the card library.
	[Fact]
	public void FairPlayRoomLoadsItsDeckIntoTheLineup()
	{
		string room = "on 20771003 20771004 fairPlayRoomList[0].fairPlayDeck=3 fairPlayRoomList[0].startTime=00:00:00 fairPlayRoomList[0].endTime=23:59:59";
		for (int d = 0; d < 8; d++)
			room += " fairPlayRoomList[0].fairPlayWeekList[" + d + "].week=" + d;
		LineupTests.Session(new[] { room, "on 20771007 20771008 fairPlayStrageosId=902 fairPlayIntList[0].fairPlayCardId=901" }, _ =>
		{
			((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("fair_play_deck"))[3] = new Fair_play_deckData { id = 3, cards = "901", strategos = "902" };
			((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("fair_play_card"))[901] = new Fair_play_cardData { id = 901, cardId = 7102, quality = 2 };
			((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("fair_play_strategos"))[902] = new Fair_play_strategosData { id = 902, level = 1, strategosId = 301, skills = "" };
			((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("card"))[7102] = new CardData { id = 7102 };
			((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("strategos"))[301] = new StrategosData { id = 301 };
			var panel = WindowStack.Instance.OpenWindow(WindowResId.FairPlayingPanel);
			var tiles = ((UIGrid)panel.Find("Grid")).transform;
			GameSession.TickUntil(() => tiles.Find("0") != null);
			UICamera.Click(tiles.Find("0").gameObject);
			var lineup = (BattleLineupPanel)WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel);
			var library = ((UIScrollView)lineup.Find("CustomList")).transform;
			GameSession.TickUntil(() => library.Find("TROOP/Container/7102") != null || library.Find("SKILL/Container/7102") != null);
			Assert.True(LineupTests.Shows(LineupTests.Slot(lineup, 0), 7102));
			lineup.Close();
			panel.Close();
		});
	}

	// Fair play: the lobby's shop button opens the shop, which asks for its goods; buying sends the
	// request, whose reply updates the points and shows the tip. Goods over the points left send nothing; goods
	// with no row (99) are left out.
	[Fact]
	public void FairPlayShopBuysWithPoints()
	{
		int buys = 0;
		GameSession.Run(new[] { "on 20771003 20771004 leftScore=40", "on 20771019 20771020 leftScore=40 fairPlayGoodList[0].goodsId=99 fairPlayGoodList[1].goodsId=5 fairPlayGoodList[2].goodsId=6",
			"on 20771021 20771022 leftScore=10 goodsId=5" }, server =>
		{
			server.Received += frame => buys += System.BitConverter.ToInt16(frame, 2) == 1021 ? 1 : 0;
			var goods = (System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("fair_play_goods");
			goods[5] = new Fair_play_goodsData { id = 5, outputId = 990012, score = 30 };
			goods[6] = new Fair_play_goodsData { id = 6, outputId = 990012, score = 50 };
			((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("item"))[501] = new ItemData { id = 501, quality = 2 };
			((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("new_output"))[990012] = new New_outputData { id = 990012, output_item = "501:1:3:3" };
			GlobalData.OutputDataMng.InitData();
			var lobby = WindowStack.Instance.OpenWindow(WindowResId.FairPlayingPanel);
			GameSession.TickUntil(() => ((UILabel)lobby.Find("LabelCount")).text == "40");
			TowerTests.Click(lobby, "Shop");
			var shop = WindowStack.Instance.GetWindow(WindowResId.FairPlayingStorePanel);
			var grid = ((UIGrid)shop.Find("Grid")).transform;
			GameSession.TickUntil(() => grid.childCount == 2);
			UICamera.Click(grid.GetChild(1).Find("BuyBtn").gameObject);
			UICamera.Click(grid.GetChild(0).Find("BuyBtn").gameObject);
			GameSession.TickUntil(() => ((UILabel)shop.Find("LabellScore")).text == "10");
			Assert.Equal(1, buys);
			Assert.NotNull(grid.GetChild(0).Find("Icon").GetComponentInChildren<OutputItemControl>().transform.Find("MoveUpTip"));
			shop.Close();
			lobby.Close();
		});
	}

	// Fair play: the lobby's rules button shows the four rule rows; a score push updates the
	// points left and hides the cap notice below the cap.
	[Fact]
	public void FairPlayRulesAndScorePush()
	{
		GameSession.Run(new[] { "on 20771003 20771004 leftScore=40 score=10 maxScore=10" }, () =>
		{
			var lobby = WindowStack.Instance.OpenWindow(WindowResId.FairPlayingPanel);
			var count = (UILabel)lobby.Find("LabelCount");
			GameSession.TickUntil(() => count.text == "40");
			TowerTests.Click(lobby, "Tips");
			var rules = WindowStack.Instance.GetWindow(WindowResId.CommonRulePanel);
			Assert.Equal(4, ((UnityEngine.GameObject)rules.Find("Grid")).transform.childCount - 1);
			rules.Close();
			TowerTests.Deliver(new C2077_GC_PUSH_FAIR_PLAY_SCORE { leftScore = 25, score = 3, maxScore = 10 });
			Assert.Equal("25", count.text);
			Assert.False(((UILabel)lobby.Find("LabelCountTips")).gameObject.activeSelf);
			TowerTests.Deliver(new C2077_GC_PUSH_FAIR_PLAY_SCORE { status = 1, leftScore = 5 });
			Assert.Equal(25, GlobalData.FairPlayingManager.LeftScore);
			lobby.Close();
		});
	}
}

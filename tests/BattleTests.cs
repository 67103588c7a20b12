using Action = System.Action;
using System.Collections.Generic;
using System.IO;
using Civil.Modules.Battle.VO;
using Net.Package;
using System.Runtime.CompilerServices;
using Civil.Const;
using UnityEngine;
using Xunit;

[Collection("Engine")]
[RestoresTables]
public class BattleTests
{
	static string Views([CallerFilePath] string file = "")
	{
		return Path.Combine(Path.GetDirectoryName(file), "..", "views");
	}

	// Pressing a commander skill's slot shows the skill's tooltip; letting go hides it.
	[Fact]
	public void SkillTooltipShowsTheSkill()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("strategos_skill");
		rows[40] = new Strategos_skillData { id = 40, __name = "Fire" };
		try
		{
			InBattle(() =>
			{
				GameSession.TickUntil(() => GlobalData.IsBattleReady);
				TowerTests.Deliver(new C2004_GC_BEGIN_FIGHT());
				TowerTests.Deliver(new C2004_GC_INIT_GENERAL { fightGeneralList = new[] { new listFightGeneral { numb = 0, isOpen = 1, generalModelId = 40 } } });
				GameObject icon = War.mainUIBattlePanel.mainUISkillPanel.transform.Find("40/root/Sprite_Icon").gameObject;
				UICamera.Notify(icon, "OnPress", true);
				Transform tip = ApplicationGlobal.tooltip.transform.Find("TooltipSkillInfo");
				Assert.True(tip.gameObject.activeSelf);
				Assert.Equal("Fire", tip.Find("NameLabel").GetComponent<UILabel>().text);
				UICamera.Notify(icon, "OnPress", false);
				Assert.False(tip.gameObject.activeSelf);
			});
		}
		finally
		{
			rows.Remove(40);
		}
	}

	// The battle's phases: the init phase completes at once and starts its children; a running
	// phase ignores a second start and a finished one a second completion.
	[Fact]
	public void InitPhaseCompletesAndStartsTheNext()
	{
		int done = 0, ended = 0;
		var end = new BattleEndProcess();
		end.OnCompleteAction = () => ended++;
		var init = new BattleInitProcess();
		init.OnCompleteAction = () => done++;
		init.AddChild(end).StartProcess();
		Assert.Equal(1, done);
		Assert.Equal(1, ended);
		init.CompleteProcess();
		Assert.Equal(1, done);
	}

	// The program's start, the server's fight init of the shipped battle 1 on map 1 (camp 1, fight script 10002 unless
	// given) at the login and frames until the level and its path grid are in (and the server's init end, unless not
	// inited); play runs in the battle, which is left for the big map after.
	static void InBattle(Action play, System.Collections.Concurrent.ConcurrentQueue<byte[]> sent = null, bool inited = true, int script = 10002)
	{
		GameSession.Run(new[] { "push 20041001 battleId=1 mapId=1 camp=1 fightScript=" + script }, server =>
		{
			if (sent != null) server.Received += sent.Enqueue;
			// The scene is there once the fight init has come (which clears the last battle's flags).
			GameSession.TickUntil(() => SceneManager.Instance != null && GlobalData.IsBattleLoaded);
			if (inited) TowerTests.Deliver(new C2004_GC_FIGHT_INIT_END());
			play();
			ApplicationGlobal.gameController.EnterScene(SceneDefinition.sdBigMap);
		});
	}

	// The server's fight init loads the battle level; the scene takes the camp's camera, the map's
	// path grid, blood bars and its phases; the server's init end and begin mark the battle started.
	[Fact]
	public void FightInitLoadsTheBattleScene()
	{
		InBattle(() =>
		{
			Assert.Equal(10002, GlobalData.SceneVo.FightScript);
			Assert.Equal(2, GlobalData.DropVo.Boxes);
			Assert.Equal("Camera1", SceneManager.Instance.SceneCamera.name);
			Assert.True(SceneManager.Instance.SceneCamera.gameObject.activeSelf);
			// Cell (2, 1) of the mask is a wall; the map's edge ends the grid.
			Assert.False(PathFinder2D.Instance.isMapWalkable(1.2f, 0.7f));
			Assert.True(PathFinder2D.Instance.isMapWalkable(0.2f, 0.2f));
			Assert.Null(PathFinder2D.Instance.GetNodeByXY(5f, 0.2f));
			Assert.NotNull(BloodBarController.Instance);
			Assert.False(GlobalData.IsBattleReady);
			TowerTests.Deliver(new C2004_GC_FIGHT_INIT_END());
			TowerTests.Deliver(new C2004_GC_BEGIN_FIGHT());
			Assert.True(GlobalData.IsServerInited);
			Assert.True(GlobalData.IsBattleStart);
		}, null, false);
		Assert.Null(SceneManager.Instance);
	}

	// A unit the server adds gets its puppet (own units an AI), its bar and, a second later, the
	// trail under it; a removed unit is gone from the scene.
	[Fact]
	public void AddedUnitGetsPuppetAndBar()
	{
		var troops = (Dictionary<int, object>)DATA.GetItemsByFilename("troop");
		troops[101] = new TroopData { id = 101, __name = "Spear", radius = 1 };
		try
		{
			InBattle(() =>
			{
				TowerTests.Deliver(new C2002_GC_ADD_TROOP { visualId = 7, controlId = 1, troopBaseId = 101, x = 1, y = 1, hp = 50,
					troopAttrList = new[] { new listTroopAttrs { attrId = "sd", attrValue = 300 } }, buffList = new listBuff[0] });
				GameSession.TickUntil(() => SceneManager.Instance.DO.Count == 1);
				Puppet unit = SceneManager.Instance.DO[0];
				Assert.IsType<Civil.Modules.Battle.VO.NewAi>(unit);
				Assert.Equal(3f, unit.AttackRadius());
				Assert.True(BloodBarController.Instance._viewerList.ContainsKey(7));
				for (int i = 0; i < 40; i++) EngineLoop.Tick(1f / 30f);
				Assert.NotNull(unit.Viewer.transform.Find("Effect_chentu"));
				Messenger.Broadcast(BattleEvent.OCCUPY_REMOVE_TROOP.ToString(), 7);
				Assert.False(unit.IsLive);
				EngineLoop.Tick(1f / 30f);
				Assert.Empty(SceneManager.Instance.DO);
			});
		}
		finally
		{
			troops.Remove(101);
		}
	}

	static EntityVO Unit(int id, int camp)
	{
		var vo = new EntityVO();
		vo.SetData(new C2002_GC_ADD_TROOP { visualId = id, controlId = camp, troopBaseId = 101, x = 1, y = id, hp = 50 });
		return vo;
	}

	static T Sent<T>(System.Collections.Concurrent.ConcurrentQueue<byte[]> frames, short command) where T : ProtocolBase, new()
	{
		GameSession.TickUntil(() => System.Linq.Enumerable.Any(frames, f => System.BitConverter.ToInt16(f, 2) == command));
		var msg = new T();
		msg.Read(new ReadNetPacket(System.Linq.Enumerable.Last(frames, f => System.BitConverter.ToInt16(f, 2) == command)));
		return msg;
	}

	// An own unit ordered at an enemy asks the server to attack it (the enemy's z, x); ordered to
	// a point, it asks to go there with no target. An enemy unit's orders are not sent.
	[Fact]
	public void UnitOrdersGoToTheServer()
	{
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		var troops = (Dictionary<int, object>)DATA.GetItemsByFilename("troop");
		troops[101] = new TroopData { id = 101 };
		try
		{
			InBattle(() =>
			{
				SceneManager.Instance.OnAddTroop(Unit(7, 1));
				SceneManager.Instance.OnAddTroop(Unit(8, 2));
				GameSession.TickUntil(() => SceneManager.Instance.DO.Count == 2);
				Puppet mine = SceneUtil.GetPlayer(7), enemy = SceneUtil.GetPlayer(8);
				FightModel.Instance.SendAttack(enemy, mine);
				mine.Do_FindPath(enemy);
				var attack = Sent<C2004_CG_CASE_ATTACK_1004>(sent, 1004);
				Assert.Equal(7, attack.attackId);
				Assert.Equal(8, attack.targetId);
				Assert.Equal(enemy.Position.z, attack.dX);
				mine.Do_FindPath(new Vector2(2, 3));
				GameSession.TickUntil(() => System.Linq.Enumerable.Count(sent, f => System.BitConverter.ToInt16(f, 2) == 1004) == 2);
				attack = Sent<C2004_CG_CASE_ATTACK_1004>(sent, 1004);
				Assert.Equal(0, attack.targetId);
				Assert.Equal(3f, attack.dY);
			}, sent);
		}
		finally
		{
			troops.Remove(101);
		}
	}

	// Surrendering from the battle HUD sends the surrender.
	[Fact]
	public void SurrenderIsSent()
	{
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		InBattle(() =>
		{
			Messenger.Broadcast(BattleEvent.REQ_SURRENDER.ToString());
			Sent<C2004_CG_SURRENDER_1024>(sent, 1024);
		}, sent);
	}

	// With the server's init done and the scene's count-down over, the client asks to stand to;
	// the server's yes starts the fighting phase.
	[Fact]
	public void CountDownThenHandshakeStartsTheFight()
	{
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		InBattle(() =>
		{
			GameSession.TickUntil(() => GlobalData.IsBattleReady);
			Sent<C2004_CG_STAND_TO_1027>(sent, 1027);
			Assert.False(GlobalData.IsHandclasp);
			TowerTests.Deliver(new C2004_GC_STAND_TO { status = 0 });
			Assert.True(GlobalData.IsHandclasp);
		}, sent);
	}

	static WarInstance War => (WarInstance)ApplicationGlobal.gameController.GetSceneInstance();

	// The HUD's surrender asks first; confirmed, the surrender is sent.
	[Fact]
	public void HudSurrenderAsksThenSends()
	{
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		InBattle(() =>
		{
			TowerTests.Click(War.mainUIBattlePanel, "Button_Surrender");
			Assert.Empty(sent);
			TowerTests.Click(ApplicationGlobal.alert, "Button_Ok");
			Sent<C2004_CG_SURRENDER_1024>(sent, 1024);
		}, sent);
	}

	static int Count(System.Collections.Concurrent.ConcurrentQueue<byte[]> frames, short command)
	{
		return System.Linq.Enumerable.Count(frames, f => System.BitConverter.ToInt16(f, 2) == command);
	}

	// The program's start into a battle with units (id, camp) on the map.
	static void WithUnits(Action play, System.Collections.Concurrent.ConcurrentQueue<byte[]> sent, params int[] units)
	{
		var troops = (Dictionary<int, object>)DATA.GetItemsByFilename("troop");
		troops[101] = new TroopData { id = 101, __name = "Spear" };
		try
		{
			InBattle(() =>
			{
				for (int i = 0; i < units.Length; i += 2) SceneManager.Instance.OnAddTroop(Unit(units[i], units[i + 1]));
				GameSession.TickUntil(() => SceneManager.Instance.DO.Count == units.Length / 2);
				play();
			}, sent);
		}
		finally
		{
			troops.Remove(101);
		}
	}

	// A buff dropped on the map, clicked, is asked of the server once; a second click at once is not sent.
	// An own unit held and let go over the buff, which is no unit, takes the release.
	[Fact]
	public void DroppedBuffClickedIsAskedFor()
	{
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		WithUnits(() =>
		{
			EffectManager.AddDropSkillBuff(5, 1, "Effect_pwpipei01", 2, 1, "");
			EngineLoop.Tick(1f / 30f);
			GameObject buff = EffectManager.GetBattleEffectRoot().Find("Effect_pwpipei01").gameObject;
			Assert.Equal(new Vector3(1, 1, 2), buff.transform.position);
			var op = SceneManager.Instance.GetComponent<OpController>();
			Assert.True(op.OnClick(BatteleScreenOperateType.Troop, buff, buff.transform.position));
			op.OnClick(BatteleScreenOperateType.Troop, buff, buff.transform.position);
			Assert.Equal(5, Sent<C2004_CG_BUFF_USE_1063>(sent, 1063).id);
			GameSession.TickUntil(() => true);
			Assert.Equal(1, Count(sent, 1063));
			Puppet mine = SceneUtil.GetPlayer(7);
			op.OnMouseDown(BatteleScreenOperateType.Troop, mine.Viewer, mine.Position);
			Assert.True(op.OnMouseUp(BatteleScreenOperateType.Troop, buff, buff.transform.position));
		}, sent, 7, 1);
	}

	// The server's attack turns the attacker on its target; buffs and states come and go on the unit.
	[Fact]
	public void ServerEffectsReachTheUnits()
	{
		WithUnits(() =>
		{
			Puppet mine = SceneUtil.GetPlayer(7), enemy = SceneUtil.GetPlayer(8);
			TowerTests.Deliver(new C2004_GC_CASE_ATTACK { attackId = 8, targetId = 7 });
			Assert.Same(mine, enemy.CurrTarget);
			TowerTests.Deliver(new C2004_GC_ADD_BUFF { ownerId = 7, currentSkillModelId = 30, rootSkillId = 3 });
			Assert.Equal(30, Assert.Single(mine.VO.Buffs).BuffId);
			TowerTests.Deliver(new C2004_GC_REMOVE_BUFF { ownerId = 7, rootSkillId = 3 });
			Assert.Empty(mine.VO.Buffs);
			TowerTests.Deliver(new C2004_GC_ADD_FIGHT_STATE { target_id = 8, state = 2 });
			Assert.Single(enemy.VO.States);
			TowerTests.Deliver(new C2004_GC_REMOVE_FIGHT_STATE { target_id = 8, state = 2 });
			Assert.Empty(enemy.VO.States);
		}, null, 7, 1, 8, 2);
	}

	// Back online in the fight, the client asks for the battle's state; the reply brings in the
	// units the server has and takes out those it hasn't. It also resets the guide's state.
	[Fact]
	public void ReconnectResyncsTheUnits()
	{
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		WithUnits(() =>
		{
			GameSession.TickUntil(() => GlobalData.IsBattleReady);
			TowerTests.Deliver(new C2004_GC_STAND_TO { status = 0 });
			Messenger.Broadcast("NetEvent_CommunicationRecover");
			Sent<C2004_CG_GET_BATTLE_INFO_1068>(sent, 1068);
			GlobalData.SceneVo.isBattleGuid = true;
			TowerTests.Deliver(new C2004_GC_GET_BATTLE_INFO { fightCardList = new listFightCard[0],
				troopList = new[] { new listTroop { visualId = 9, controlId = 2, troopBaseId = 101, x = 1, y = 2, hp = 50 } } });
			GameSession.TickUntil(() => SceneUtil.GetPlayer(9) != null);
			Assert.False(SceneUtil.GetPlayer(7)?.IsLive ?? false);
			Assert.False(GlobalData.SceneVo.isBattleGuid);
		}, sent, 7, 1);
	}

	// The server's result ends the battle and, after the finish, shows the result screen (a
	// win: its drops); a tap on it, once its lock is over, leaves for the city.
	[Fact]
	public void ResultEndsTheBattleWithItsScreen()
	{
		InBattle(() =>
		{
			TowerTests.Deliver(new C2004_GC_PLAYER_RESULT_FIGHT { winResult = 1, rewardList = new RewardList[0], datas = new map[0] });
			Assert.True(GlobalData.IsBattleEnd);
			Assert.True(SceneCityPanel.lastFightWin);
			// Made at the end, the screen hides itself until the result is shown.
			GameObject result = null;
			GameSession.TickUntil(() => (result = GameObject.Find("SimplyResult")) != null);
			GameSession.TickUntil(() => !result.activeSelf);
			GameSession.TickUntil(() => result.activeSelf);
			Assert.True(result.transform.Find("ResultGo/Win_Layer/Layer_diaoluo").gameObject.activeSelf);
			Assert.False(result.transform.Find("ResultGo/Lose_Layer").gameObject.activeSelf);
			EngineLoop.Tick(1.1f);
			UICamera.Click(result.transform.Find("bg").gameObject);
			Assert.Equal(SceneDefinition.CityScene, ApplicationGlobal.gameController.sceneDefinition);
			GameSession.TickUntil(() => !result);
		});
	}

	// A lost king's fight (10003) offers to fight again; that goes to the city, the result screen gone, and
	// opens the lineup for the fight.
	[Fact]
	public void LostKingFightRetriesThroughTheLineup()
	{
		InBattle(() =>
		{
			TowerTests.Deliver(new C2004_GC_PLAYER_RESULT_FIGHT { winResult = 0, rewardList = new RewardList[0], datas = new map[0] });
			GameObject result = null;
			GameSession.TickUntil(() => (result = GameObject.Find("SimplyResult")) != null);
			GameSession.TickUntil(() => !result.activeSelf);
			GameSession.TickUntil(() => result.activeSelf);
			UICamera.Click(result.transform.Find("ResultGo/Battle_Again_Once").gameObject);
			GameSession.TickUntil(() => WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel) != null);
			Assert.Equal(SceneDefinition.CityScene, ApplicationGlobal.gameController.sceneDefinition);
			Assert.True(!result);
			Assert.Equal(BattleType.COUNTRY_KING, GameCommonValue.Battle);
			WindowStack.Instance.DestoryAll();
		}, null, true, 10003);
	}

	// A unit's bar shows its HP and the server's dialog over it until hidden; the unit hides and shows its
	// bar; at no HP the bar goes.
	[Fact]
	public void BarShowsHpAndDialog()
	{
		WithUnits(() =>
		{
			var bars = BloodBarController.Instance._viewerList;
			Puppet unit = SceneManager.Instance.DO.Find(p => p.Id == 7);
			unit.HidHp();
			Assert.False(bars[7].gameObject.activeSelf);
			unit.ShowHp();
			Assert.True(bars[7].gameObject.activeSelf);
			Messenger.Broadcast(BattleEvent.BuildingHP.ToString(), (object)7, (object)30, (object)50);
			Assert.Equal("30/50", bars[7].transform.Find("Hp").GetComponent<UILabel>().text);
			TowerTests.Deliver(new C2004_GC_TROOP_DIALOG { troopId = 7, dialogStr = "Hold" });
			Assert.Equal("Hold", bars[7].Dialog);
			Messenger.Broadcast(BattleEvent.HIDEDIALOG.ToString(), 7);
			Assert.Null(bars[7].Dialog);
			Messenger.Broadcast(BattleEvent.BuildingHP.ToString(), (object)7, (object)0, (object)50);
			Assert.False(bars.ContainsKey(7));
		}, null, 7, 1);
	}

	// The server's supply lights the HUD's slots one by one up to the new value.
	[Fact]
	public void SupplyLightsTheSlots()
	{
		InBattle(() =>
		{
			TowerTests.Deliver(new C2004_GC_BEGIN_FIGHT());
			TowerTests.Deliver(new C2004_GC_UPDATE_PROVISION { lastProvision = 0, updateProvision = 4 });
			Transform spots = War.mainUIBattlePanel.mainUIButtomProvision.transform.Find("SpotContainer");
			GameSession.TickUntil(() => spots.Find("Spot3/Sprite").gameObject.activeSelf);
			Assert.False(spots.Find("Spot4/Sprite").gameObject.activeSelf);
			Assert.Equal(4, GlobalData.PlayerVo.LastProvision);
		});
	}

	// The server's hand, once the battle is ready, is drawn in the HUD; a card the supply covers is lit.
	[Fact]
	public void HandIsDrawnInTheHud()
	{
		var cards = (Dictionary<int, object>)DATA.GetItemsByFilename("card");
		cards[7101] = new CardData { id = 7101 };
		try
		{
			InBattle(() =>
			{
				GameSession.TickUntil(() => GlobalData.IsBattleReady);
				TowerTests.Deliver(new C2004_GC_BEGIN_FIGHT());
				TowerTests.Deliver(new C2004_GC_INIT_CARDS { fightCardList = new[] { new listFightCard { cardId = 11, cardModelId = 7101, level = 2 } } });
				MainUIButtomCardListPanel hand = War.mainUIBattlePanel.mainUIButtomCardListPanel;
				Assert.Equal(new List<int> { 11 }, hand.GetCardList());
				Transform card = hand.transform.Find("7101");
				Assert.Equal(Color.white, card.Find("Container/CardPrefab/Sprite_Quality").GetComponent<UISprite>().color);
			});
		}
		finally
		{
			cards.Remove(7101);
		}
	}

	// A boss shows in the HUD's boss frame; its HP fills the bar with a mark each 1000.
	[Fact]
	public void BossHpFillsTheBossBar()
	{
		var troops = (Dictionary<int, object>)DATA.GetItemsByFilename("troop");
		troops[102] = new TroopData { id = 102, __name = "Boss", isBoss = 1, bossIcon = 4 };
		try
		{
			WithUnits(() =>
			{
				MainUIBossPanel boss = War.mainUIBattlePanel.mainUIBossPanel;
				Assert.False(((GameObject)boss.Find("BossFrom")).activeSelf);
				TowerTests.Deliver(new C2002_GC_ADD_TROOP { visualId = 9, controlId = 2, troopBaseId = 102, x = 1, y = 2, hp = 3500,
					troopAttrList = new listTroopAttrs[0], buffList = new listBuff[0] });
				GameSession.TickUntil(() => SceneUtil.GetPlayer(9) != null);
				Assert.True(((GameObject)boss.Find("BossFrom")).activeSelf);
				Messenger.Broadcast(BattleEvent.PUPPET_UPDATE_HP.ToString(), (object)9, (object)1750, (object)3500);
				Assert.Equal("1750/3500", ((UILabel)boss.Find("LabelHp")).text);
				Assert.Equal(0.5f, ((UISlider)boss.Find("SliderBossHp")).value);
				Assert.Equal(3, ((UIWidget)boss.Find("HpGridLayer")).transform.childCount);
			}, null, 7, 1);
		}
		finally
		{
			troops.Remove(102);
		}
	}

	// The HUD's face button, shown once the battle's guide is over, offers the battle's faces; one
	// picked is sent to the server.
	[Fact]
	public void QuickChatFaceIsSent()
	{
		Guides();
		var faces = (Dictionary<int, object>)DATA.GetItemsByFilename("fast_chat");
		faces[3] = new Fast_chatData { id = 3, sendType = (int)ChatType.BATTLE, iconName = "face;1-1;8", content = "Charge!" };
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		try
		{
			InBattle(() =>
			{
				MainUIQuickChatPanel chat = War.mainUIBattlePanel.mainUIQuickChatPanel;
				Assert.False(((GameObject)chat.Find("faceBtn")).activeSelf);
				TowerTests.Deliver(new C2004_GC_BEGIN_FIGHT());
				TowerTests.Deliver(new C2004_GC_GUIDANCE_START { guidanceId = 7 });
				WindowBase dialogue = null;
				GameSession.TickUntil(() => (dialogue = WindowStack.Instance.GetWindow(WindowResId.IntroDialoguePanel)) != null);
				UICamera.Click(dialogue.gameObject);
				TowerTests.Click(chat, "faceBtn");
				Assert.True(((GameObject)chat.Find("selectPanel")).activeSelf);
				UICamera.Click(((UIGrid)chat.Find("selectFaceGrid")).transform.Find("3").gameObject);
				Assert.Equal(3, Sent<C2010_CG_SEND_FAST_CHAT_6311>(sent, 6311).modelId);
				Assert.False(((GameObject)chat.Find("selectPanel")).activeSelf);
				TowerTests.Deliver(new C2010_GC_SEND_FAST_CHAT { modelId = 3, playerId = GlobalData.PlayerVo.playerId });
				GameSession.TickUntil(() => chat.GetComponentInChildren<MainUIQuickChatItem>() != null);
				MainUIQuickChatItem bubble = chat.GetComponentInChildren<MainUIQuickChatItem>();
				Assert.Equal("Charge!", bubble.transform.Find("whole/Label").GetComponent<UILabel>().text);
				Assert.Equal("face", bubble.GetComponentInChildren<UISpriteAnimation>().namePrefix);
			}, sent);
		}
		finally
		{
			faces.Remove(3);
		}
	}

	// The commander's portrait takes the commander's name; in the tactics battle (10008) none.
	[Fact]
	public void PortraitTakesTheCommander()
	{
		var generals = (Dictionary<int, object>)DATA.GetItemsByFilename("strategos");
		generals[5] = new StrategosData { id = 5, __name = "Cao", model = 9 };
		try
		{
			InBattle(() =>
			{
				TowerTests.Deliver(new C2004_GC_INIT_GENERAL { generalId = 5, fightGeneralList = new listFightGeneral[0] });
				MainUIGeneralModel model = War.mainUIBattlePanel.mainUIGeneralModel;
				Assert.Equal("Cao", model._generalName.text);
				GlobalData.SceneVo.FightScript = 10008;
				TowerTests.Deliver(new C2004_GC_INIT_GENERAL { generalId = 6, fightGeneralList = new listFightGeneral[0] });
				Assert.Equal(string.Empty, model._generalName.text);
			});
		}
		finally
		{
			generals.Remove(5);
		}
	}

	// A PvP fight (the server's fight init with pvp set) loads behind the versus screen, which shows
	// the player's and the opponent's grades and the opponent's name, and goes once the battle has loaded.
	[Fact]
	public void PvpFightLoadsBehindTheVersusScreen()
	{
		var ranks = (Dictionary<int, object>)DATA.GetItemsByFilename("rank");
		ranks[7] = new RankData { id = 7, min_rank = 100, max_rank = 199, info = "Silver" };
		ranks[8] = new RankData { id = 8, min_rank = 200, max_rank = 299, info = "Gold" };
		try
		{
			// The ranked match's opponent and fight init come after the player's ranking.
			GameSession.Run(new[] { "on 20061001 20061002 score=120", "on 20061001 20061010 playerName=Rival rankId=8 serverName=",
				"on 20061001 20041001 battleId=1 mapId=1 camp=1 fightScript=10001 pvp=1" }, () =>
			{
				QualifyingModel.Instance.CG_QUALIFYING_INFO();
				GameSession.TickUntil(() => GlobalData.QualifyingMng.rankId == 7);
				PvpLoadingPanel versus = null;
				GameSession.TickUntil(() => (versus = ApplicationGlobal.UIRoot.GetComponentInChildren<PvpLoadingPanel>()) != null);
				GameSession.TickUntil(() => ((UILabel)versus.Find("enemyName")).text == "Rival");
				Assert.Equal("Silver", ((UILabel)versus.Find("myLv")).text);
				Assert.Equal("Gold", ((UILabel)versus.Find("enemyLv")).text);
				GameSession.TickUntil(() => GlobalData.IsBattleLoaded);
				GameSession.TickUntil(() => versus == null);
				ApplicationGlobal.gameController.EnterScene(SceneDefinition.sdBigMap);
			});
		}
		finally
		{
			ranks.Remove(7);
			ranks.Remove(8);
		}
	}

	// Writes guide.xml (read once a run): guides 7 to 11, each one step of an action with one item; guide 12, two
	// dialogue steps.
	static void Guides()
	{
		string xml = "";
		foreach (var (id, action, fields) in new[] {
			(7, "dialogue", "'icon':'1','name':'n','content':'Hi','audio':'0','side':'0'"),
			(8, "tipDialog", "'cx':'1','cy':'1','csize':'50','tx':'1','ty':'1','content':'Tap','audio':'0','left':'1'"),
			(9, "moveTroop", "'id':'101','camp':'0','width':'1','height':'1','content':'Go','audio':'0','left':'0','tx':'1','tz':'0','twidth':'1','theight':'1'"),
			(10, "card", "'id':'1003','tx':'1','tz':'1','width':'1','height':'1','twidth':'1','theight':'1','left':'0','content':'Drag','audio':'0'"),
			(11, "skill", "'tx':'1','tz':'1','width':'1','height':'1','twidth':'1','theight':'1','left':'0','content':'Cast','audio':'0'") })
			xml += "<guide id=\"" + id + "\">" + System.Security.SecurityElement.Escape(("[{'action':'" + action + "','timer':'0','data':[{" + fields + "}]}]").Replace('\'', '"')) + "</guide>";
		string step = "{'action':'dialogue','timer':'0','data':[{'icon':'1','name':'n','content':'Hi','audio':'0','side':'0'}]}";
		xml += "<guide id=\"12\">" + System.Security.SecurityElement.Escape(("[" + step + "," + step.Replace("Hi", "Bye") + "]").Replace('\'', '"')) + "</guide>";
		Directory.CreateDirectory(ResPath.ConfigPath);
		File.WriteAllText(Path.Combine(ResPath.ConfigPath, "guide.xml"), "<guides>" + xml + "</guides>");
	}

	// The server's guide start, in a begun battle, queues the guide's steps from guide.xml;
	// its dialogue step opens the dialogue and, once that closes, the finished guide is reported. A later guide
	// of two dialogue steps shows both in turn.
	[Fact]
	public void GuideRunsItsDialogueAndReportsTheEnd()
	{
		Guides();
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		InBattle(() =>
		{
			TowerTests.Deliver(new C2004_GC_BEGIN_FIGHT());
			TowerTests.Deliver(new C2004_GC_GUIDANCE_START { guidanceId = 7 });
			Assert.True(GlobalData.SceneVo.isBattleGuid);
			WindowBase dialogue = null;
			GameSession.TickUntil(() => (dialogue = WindowStack.Instance.GetWindow(WindowResId.IntroDialoguePanel)) != null);
			Assert.Equal("Hi", ((UILabel)dialogue.Find("Label_Content")).text);
			Assert.Empty(sent);
			UICamera.Click(dialogue.gameObject);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.IntroDialoguePanel));
			Assert.Equal(7, Sent<C2004_CG_END_GUIDANCE_1045>(sent, 1045).guidanceId);
			Assert.False(GlobalData.SceneVo.isBattleGuid);
			TowerTests.Deliver(new C2004_GC_GUIDANCE_START { guidanceId = 12 });
			foreach (string content in new[] { "Hi", "Bye" })
			{
				GameSession.TickUntil(() => (dialogue = WindowStack.Instance.GetWindow(WindowResId.IntroDialoguePanel)) != null);
				Assert.Equal(content, ((UILabel)dialogue.Find("Label_Content")).text);
				UICamera.Click(dialogue.gameObject);
			}
			GameSession.TickUntil(() => Sent<C2004_CG_END_GUIDANCE_1045>(sent, 1045).guidanceId == 12);
		}, sent);
	}

	// A path goes round the walls and is empty when the goal is a wall.
	[Fact]
	public void PathFinderGoesRoundWalls()
	{
		var go = new GameObject("Path");
		var finder = go.AddComponent<PathFinder2D>();
		finder.MoveDiagonal = true;
		finder.GridData = new[] { new[] { 0, 1, 0 }, new[] { 0, 1, 0 }, new[] { 0, 0, 0 } };
		finder.LoadGridData();
		try
		{
			var path = finder.FindPath(new Vector3(0.5f, 0.5f), new Vector3(2.5f, 0.5f), null);
			Assert.Equal(new Vector3(0.5f, 0, 2.5f), path[path.Count - 1]);
			Assert.All(path, p => Assert.True(finder.isMapWalkable(p.z, p.x)));
			Assert.Empty(finder.FindPath(new Vector3(0.5f, 0.5f), new Vector3(1.5f, 0.5f), null));
		}
		finally
		{
			Object.DestroyImmediate(go);
		}
	}

	// A hand card dragged out onto the map asks the server to use it; the server's yes (0)
	// consumes it, a refusal puts it back in the hand.
	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void CardDraggedOutIsUsed(short status)
	{
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		InBattle(() =>
		{
			GameSession.TickUntil(() => GlobalData.IsBattleReady);
			TowerTests.Deliver(new C2004_GC_BEGIN_FIGHT());
			TowerTests.Deliver(new C2004_GC_INIT_CARDS { fightCardList = new[] { new listFightCard { cardId = 11, cardModelId = 1003 } } });
			MainUIButtomCardListPanel hand = War.mainUIBattlePanel.mainUIButtomCardListPanel;
			Transform card = hand.transform.Find("1003");
			var bg = card.Find("Container/CardPrefab/Sprite_Quality").gameObject;
			Input.mousePosition = SceneManager.Instance.UICamera.WorldToScreenPoint(bg.transform.position);
			UICamera.Notify(bg, "OnPress", true);
			Input.mousePosition += new Vector3(0, 100, 0);
			EngineLoop.Tick(1f / 30f);
			UICamera.Notify(bg, "OnPress", false);
			Input.mousePosition = Vector3.zero;
			Assert.Equal(11, Sent<C2004_CG_CASE_CARD_1006>(sent, 1006).cardId);
			Assert.Empty(hand.GetCardList());
			TowerTests.Deliver(new C2004_GC_CASE_CARD { status = status, cardId = 11 });
			GameSession.TickUntil(() => !card == (status == 0));
			Assert.Equal(status == 0 ? 0 : 1, hand.GetCardList().Count);
		}, sent);
	}

	// Gives the commander skill 40 to slot 0 (then starts the guide, if any, till it frames something)
	// and drags the skill 200 out of its slot.
	static void CastSkill40(int guide = 0)
	{
		GameSession.TickUntil(() => GlobalData.IsBattleReady);
		TowerTests.Deliver(new C2004_GC_BEGIN_FIGHT());
		TowerTests.Deliver(new C2004_GC_INIT_GENERAL { fightGeneralList = new[] { new listFightGeneral { numb = 0, isOpen = 1, generalModelId = 40 } } });
		if (guide > 0)
		{
			TowerTests.Deliver(new C2004_GC_GUIDANCE_START { guidanceId = guide });
			GameSession.TickUntil(() => GameObject.Find("BattleGuidSelected") != null);
		}
		GameObject icon = War.mainUIBattlePanel.mainUISkillPanel.transform.Find("40/root/Sprite_Icon").gameObject;
		UICamera.Notify(icon, "OnPress", true);
		Input.mousePosition += new Vector3(0, 200, 0);
		EngineLoop.Tick(1f / 30f);
		UICamera.Notify(icon, "OnPress", false);
		Input.mousePosition = Vector3.zero;
	}

	// The commander skill dragged out of its slot onto the map asks the server to cast it.
	[Fact]
	public void SkillDraggedOutIsCast()
	{
		var skills = (Dictionary<int, object>)DATA.GetItemsByFilename("baseSkill");
		skills[40] = new BaseSkillData { target = "sc=cnt" };
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		try
		{
			InBattle(() =>
			{
				CastSkill40();
				Assert.Equal(0, Sent<C2004_CG_CASE_GENERAL_1008>(sent, 1008).targetVisualId);
			}, sent);
		}
		finally
		{
			skills.Remove(40);
		}
	}

	// The enemy's card and commander skill show, in order, in the HUD's enemy strip; the skill plays its banner.
	[Fact]
	public void EnemyActionsShowInTheStrip()
	{
		var cards = (Dictionary<int, object>)DATA.GetItemsByFilename("card");
		cards[7101] = new CardData { id = 7101 };
		try
		{
			InBattle(() =>
			{
				TowerTests.Deliver(new C2004_GC_ENEMY_CARD { cardModelId = 7101, level = 2 });
				TowerTests.Deliver(new C2004_GC_ENEMY_SKILL { status = 1, generalSkillId = 40 });
				TowerTests.Deliver(new C2004_GC_ENEMY_SKILL { generalSkillId = 40 });
				Transform strip = War.mainUIBattlePanel.mainUIRightPvePanel.transform;
				Assert.Equal("7101", strip.Find("EnemyActionItem1/Sprite").GetComponent<UISprite>().spriteName);
				Assert.True(strip.Find("EnemyActionItem1/Stars/star1").gameObject.activeSelf);
				Assert.Equal("Battle-box-4", strip.Find("EnemyActionItem2").GetComponent<UISprite>().spriteName);
				Assert.False(strip.Find("EnemyActionItem3").gameObject.activeSelf);
				Assert.NotNull(GameObject.Find("UI Root/Camera").GetComponentInChildren<UILabel>(true).transform.parent.Find("Sprite/GeneralModel"));
			});
		}
		finally
		{
			cards.Remove(7101);
		}
	}

	// The server's commander skills fill the HUD's slots (a closed one dark); a press let go
	// where it began casts nothing.
	[Fact]
	public void CommanderSkillsFillTheSlots()
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("strategos_skill");
		rows[40] = new Strategos_skillData { id = 40, iconid = 400 };
		rows[41] = new Strategos_skillData { id = 41, iconid = 410 };
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		try
		{
			InBattle(() =>
			{
				GameSession.TickUntil(() => GlobalData.IsBattleReady);
				TowerTests.Deliver(new C2004_GC_BEGIN_FIGHT());
				TowerTests.Deliver(new C2004_GC_INIT_GENERAL { fightGeneralList = new[] {
					new listFightGeneral { numb = 0, isOpen = 1, generalModelId = 40 }, new listFightGeneral { numb = 1, generalModelId = 41 } } });
				Transform slots = War.mainUIBattlePanel.mainUISkillPanel.transform;
				UISprite active = slots.Find("40/root/Sprite_Icon").GetComponent<UISprite>();
				UISprite passive = slots.Find("GeneralSkillPrefab1/root/Sprite_Icon").GetComponent<UISprite>();
				Assert.Equal("400", active.spriteName);
				Assert.Equal(Color.white, active.color);
				Assert.Equal("410", passive.spriteName);
				Assert.Equal(Color.black, passive.color);
				UICamera.Click(active.gameObject);
				GameSession.TickUntil(() => true);
				Assert.Equal(0, Count(sent, 1008));
			}, sent);
		}
		finally
		{
			rows.Remove(40);
			rows.Remove(41);
		}
	}

	// The guide's tip shows its bubble over a circle mask; a click ends the step (and the guide).
	[Fact]
	public void GuideTipAdvancesOnClick()
	{
		Guides();
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		InBattle(() =>
		{
			TowerTests.Deliver(new C2004_GC_BEGIN_FIGHT());
			TowerTests.Deliver(new C2004_GC_GUIDANCE_START { guidanceId = 8 });
			GameSession.TickUntil(() => GameObject.Find("BattleGuidDailog") != null);
			Assert.Equal("Tap", GameObject.Find("BattleGuidDailog/Label").GetComponent<UILabel>().text);
			Assert.Equal(new Vector2(50, 50), GameObject.Find("BattleGuidMask").GetComponent<CircleMaskEffect>().Size[1]);
			Assert.Empty(sent);
			Input.SetMouseButton(0, true);
			Assert.Equal(8, Sent<C2004_CG_END_GUIDANCE_1045>(sent, 1045).guidanceId);
			Input.SetMouseButton(0, false);
		}, sent);
	}

	// The guide's move step frames the unit; the order to the marked cell ends the step.
	[Fact]
	public void GuideMoveEndsOnTheOrder()
	{
		Guides();
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		WithUnits(() =>
		{
			TowerTests.Deliver(new C2004_GC_BEGIN_FIGHT());
			TowerTests.Deliver(new C2004_GC_GUIDANCE_START { guidanceId = 9 });
			GameSession.TickUntil(() => GameObject.Find("BattleGuidSelected") != null);
			Assert.Equal("Go", GameObject.Find("BattleGuidSelected/Label").GetComponent<UILabel>().text);
			var op = SceneManager.Instance.GetComponent<OpController>();
			Puppet mine = SceneUtil.GetPlayer(7);
			op.OnMouseDown(BatteleScreenOperateType.Troop, mine.Viewer, mine.Position);
			op.OnMouseUp(BatteleScreenOperateType.Map, null, Vector3.zero);
			Assert.Equal(9, Sent<C2004_CG_END_GUIDANCE_1045>(sent, 1045).guidanceId);
		}, sent, 7, 1);
	}

	// The guide's card step frames the guided card; that card dragged near the mark is used and ends the step.
	[Fact]
	public void GuideCardEndsWhenTheCardIsUsed()
	{
		Guides();
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		InBattle(() =>
		{
			GameSession.TickUntil(() => GlobalData.IsBattleReady);
			TowerTests.Deliver(new C2004_GC_BEGIN_FIGHT());
			TowerTests.Deliver(new C2004_GC_INIT_CARDS { fightCardList = new[] { new listFightCard { cardId = 11, cardModelId = 1003 } } });
			TowerTests.Deliver(new C2004_GC_GUIDANCE_START { guidanceId = 10 });
			GameSession.TickUntil(() => GameObject.Find("BattleGuidSelected") != null);
			Assert.Equal("Drag", GameObject.Find("BattleGuidSelected/Label").GetComponent<UILabel>().text);
			Transform card = War.mainUIBattlePanel.mainUIButtomCardListPanel.transform.Find("1003");
			GameObject bg = card.Find("Container/CardPrefab/Sprite_Quality").gameObject;
			Input.mousePosition = SceneManager.Instance.UICamera.WorldToScreenPoint(bg.transform.position);
			Input.SetButton("Fire1", true);
			UICamera.Notify(bg, "OnPress", true);
			Input.mousePosition += new Vector3(0, 100, 0);
			EngineLoop.Tick(1f / 30f);
			// Its face hidden once out of the hand, the card is let go by the button's release.
			Input.SetButton("Fire1", false);
			EngineLoop.Tick(1f / 30f);
			Input.mousePosition = Vector3.zero;
			Assert.Equal(11, Sent<C2004_CG_CASE_CARD_1006>(sent, 1006).cardId);
			Assert.Equal(10, Sent<C2004_CG_END_GUIDANCE_1045>(sent, 1045).guidanceId);
		}, sent);
	}

	// The guide's skill step frames the skill; a refused cast keeps the step, the server's yes ends it.
	[Fact]
	public void GuideSkillEndsWhenTheCastIsTaken()
	{
		Guides();
		var skills = (Dictionary<int, object>)DATA.GetItemsByFilename("baseSkill");
		skills[40] = new BaseSkillData { target = "sc=cnt" };
		var sent = new System.Collections.Concurrent.ConcurrentQueue<byte[]>();
		try
		{
			InBattle(() =>
			{
				CastSkill40(11);
				Assert.Equal("Cast", GameObject.Find("BattleGuidSelected/Label").GetComponent<UILabel>().text);
				Sent<C2004_CG_CASE_GENERAL_1008>(sent, 1008);
				TowerTests.Deliver(new C2004_GC_CASE_GENERAL { status = 1 });
				Assert.Equal(0, Count(sent, 1045));
				TowerTests.Deliver(new C2004_GC_CASE_GENERAL());
				Assert.Equal(11, Sent<C2004_CG_END_GUIDANCE_1045>(sent, 1045).guidanceId);
			}, sent);
		}
		finally
		{
			skills.Remove(40);
		}
	}

	// A hand card costing more than the supply is greyed; the server's supply reaching its cost lights it.
	[Fact]
	public void SupplyLightsTheCardsItCovers()
	{
		var cards = (Dictionary<int, object>)DATA.GetItemsByFilename("card");
		var troops = (Dictionary<int, object>)DATA.GetItemsByFilename("troop");
		cards[7101] = new CardData { id = 7101 };
		troops[101] = new TroopData { id = 101, card_id = "7101", food = 3 };
		try
		{
			InBattle(() =>
			{
				GameSession.TickUntil(() => GlobalData.IsBattleReady);
				TowerTests.Deliver(new C2004_GC_BEGIN_FIGHT());
				TowerTests.Deliver(new C2004_GC_INIT_CARDS { fightCardList = new[] { new listFightCard { cardId = 11, cardModelId = 7101 } } });
				UISprite face = War.mainUIBattlePanel.mainUIButtomCardListPanel.transform.Find("7101/Container/CardPrefab/Sprite_Quality").GetComponent<UISprite>();
				TowerTests.Deliver(new C2004_GC_UPDATE_PROVISION { lastProvision = 2, updateProvision = 2 });
				Assert.Equal(Color.gray, face.color);
				TowerTests.Deliver(new C2004_GC_UPDATE_PROVISION { lastProvision = 3, updateProvision = 3 });
				Assert.Equal(Color.white, face.color);
			});
		}
		finally
		{
			cards.Remove(7101);
			troops.Remove(101);
		}
	}
}

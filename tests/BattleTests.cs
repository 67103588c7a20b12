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
public class BattleTests
{
	static string Views([CallerFilePath] string file = "")
	{
		return Path.Combine(Path.GetDirectoryName(file), "..", "views");
	}

	// Job 16: the commander skill tooltip shows the skill's name, description, food cost and level.
	[Fact]
	public void SkillTooltipShowsTheSkill()
	{
		Resources.folder = Views();
		GameObject go = Object.Instantiate(Resources.Load("UI/Battle/TooltipSkillInfo")) as GameObject;
		var tip = go.AddComponent<TooltipSkillInfo>();
		tip.Initialize();
		try
		{
			tip.UpdateSkillInfo(new GeneralSkillDataVO { SkillName = "Fire", SkillInfo = "Burns", FoodConsume = 3, Level = 2 });
			Assert.Equal("Fire", (tip.Find("NameLabel") as UILabel).text);
			Assert.Equal("Burns", (tip.Find("InfoLabel") as UILabel).text);
			Assert.Equal("3", (tip.Find("Label_Cost") as UILabel).text);
			Assert.StartsWith("2", (tip.Find("LevelLabel") as UILabel).text);
			// A null skill keeps what is shown.
			tip.UpdateSkillInfo(null);
			Assert.Equal("Fire", (tip.Find("NameLabel") as UILabel).text);
		}
		finally
		{
			Object.DestroyImmediate(go);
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

	// The program's start, a fight init for map 1 (camp 1) and frames until the level and its path grid
	// are in; play runs in the battle, which is left for the big map after.
	static void InBattle(Action play, System.Collections.Concurrent.ConcurrentQueue<byte[]> sent = null)
	{
		var battles = (Dictionary<int, object>)DATA.GetItemsByFilename("battle");
		battles[1] = new BattleData { enemies = 2 };
		try
		{
			GameSession.Run(new string[0], server =>
			{
				if (sent != null) server.Received += sent.Enqueue;
				TowerTests.Deliver(new C2004_GC_FIGHT_INIT { battleId = 1, mapId = 1, camp = 1, fightScript = 10002 });
				GameSession.TickUntil(() => GlobalData.IsBattleLoaded);
				play();
				ApplicationGlobal.gameController.EnterScene(SceneDefinition.sdBigMap);
			});
		}
		finally
		{
			battles.Remove(1);
		}
	}

	// Job 1: the server's fight init loads the battle level; the scene takes the camp's camera, the map's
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
		});
		Assert.Null(SceneManager.Instance);
	}

	// Job 3: a unit the server adds gets its puppet (own units an AI), its bar and, a second later, the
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
				var vo = new EntityVO();
				vo.SetData(new C2002_GC_ADD_TROOP { visualId = 7, controlId = 1, troopBaseId = 101, x = 1, y = 1, hp = 50,
					troopAttrList = new[] { new listTroopAttrs { attrId = "sd", attrValue = 300 } } });
				Messenger.Broadcast(BattleEvent.OCCUPY_INIT_TROOP.ToString(), vo);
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

	// Job 4: an own unit ordered at an enemy asks the server to attack it (the enemy's z, x); ordered to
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

	// Job 11: surrendering from the battle HUD sends the surrender.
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
}

using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class GangTests
{
	// Job 1's link: the controller broadcasts its reply under GC_GET_GANG, GangPanel listens under
	// GangEvent_0; a dismissal (GC_CHANGE_TIME) reaches the panel's GangEvent_11 the same way.
	[Fact]
	public void ControllerEventsReachThePanelListeners()
	{
		var heard = new List<string>();
		Callback info = () => heard.Add("info");
		Callback dismiss = () => heard.Add("dismiss");
		Messenger.AddListener(GangEvent.GangEvent_0.ToString(), info);
		Messenger.AddListener(GangEvent.GangEvent_11.ToString(), dismiss);
		try
		{
			Messenger.Broadcast(GangEvent.GC_GET_GANG.ToString());
			Messenger.Broadcast(GangEvent.GC_CHANGE_TIME.ToString());
		}
		finally
		{
			Messenger.RemoveListener(GangEvent.GangEvent_0.ToString(), info);
			Messenger.RemoveListener(GangEvent.GangEvent_11.ToString(), dismiss);
		}
		Assert.Equal(new[] { "info", "dismiss" }, heard);
	}

	static listMember Member(long id, byte job) => new listMember { playerId = id, name = "m" + id, job = job };

	[Fact]
	public void MemberListFollowsServerCountsPushesAndKicks()
	{
		var gang = new GangMyVo();
		gang.SetMembers(new C2035_GC_GET_MEMBERS { gangNum = 9, gangMaxNum = 20, memberList = new[] { Member(1, 10), Member(2, 0) } });
		Assert.Equal(2, gang.Members.Count);
		Assert.Equal(9, gang.CurrentNum);

		gang.AddGangMember(new C2035_GC_PUSH_NEW_MEMBER { playerId = 2, name = "again" });
		Assert.Equal(2, gang.CurrentNum);
		Assert.Equal("m2", gang.Members[1].MemberName);

		gang.UpdateMemberInfo(new C2035_GC_PUSH_MEMBER_NAME { playerId = 1, name = "boss" });
		Assert.Equal("boss", gang.ChairmanName);

		gang.DelGangMember(new C2035_GC_PUSH_KICK { playerId = 7 });
		Assert.Equal(2, gang.CurrentNum);
		gang.DelGangMember(new C2035_GC_PUSH_KICK { playerId = 2 });
		Assert.Single(gang.Members);
		Assert.Equal(1, gang.CurrentNum);

		gang.SetMembers(new C2035_GC_GET_MEMBERS { memberList = new listMember[0] });
		Assert.Empty(gang.Members);
	}

	static void Views([CallerFilePath] string file = "")
	{
		Resources.folder = Path.Combine(Path.GetDirectoryName(file), "..", "views");
	}

	static string[] Rows(Transform table, string label) =>
		Enumerable.Range(0, table.childCount).Select(table.GetChild).Where(t => t.gameObject.activeSelf)
			.Select(t => t.Find(label).GetComponent<UILabel>().text).ToArray();

	// Jobs 23 and 34: the rules dialog shows the boss rules' two rows, then the war rules' five (rows are
	// cloned as needed), and a guild rules call hides the rows it doesn't use.
	[Fact]
	public void HelpDialogShowsTheRulesRowsOfEachSet()
	{
		Views();
		var panel = (GangHelpPanel)WindowStack.Instance.OpenWindow(WindowResId.GangHelpPanel);
		try
		{
			Transform table = panel.transform.Find("CustomGrid/table");
			panel.GangBossHelpSet();
			Assert.Equal(LS.Str("gang_boss_rules_title"), panel.transform.Find("Label").GetComponent<UILabel>().text);
			Assert.Equal(new[] { LS.Str("gang_boss_rules_tab_1"), LS.Str("gang_boss_rules_tab_2") }, Rows(table, "LabelTitle"));
			panel.GangWarHelpSet();
			Assert.Equal(5, Rows(table, "LabelDesc").Length);
			panel.GangHelpSet();
			Assert.Equal(LS.Str("gang_tip_rewardDesc"), Rows(table, "LabelDesc").Last());
			Assert.Equal(3, Rows(table, "LabelDesc").Length);
		}
		finally
		{
			panel.Close();
		}
	}

	static listGangBoss Boss(int id, byte state) => new listGangBoss { bossId = id, state = state };

	// Boss rules: with no info every boss counts as dead; one live boss makes the guild's bosses not all
	// dead; a reward reply marks only its own boss claimed.
	[Fact]
	public void BossDataCountsDeadBossesAndMarksTheClaimedReward()
	{
		var bosses = new GangBossDataManager();
		Assert.True(bosses.IsAllBossDie());
		bosses.GC_GET_GANG_BOSS_INFO(new C2078_GC_GET_GANG_BOSS_INFO { gangBossList = new[] { Boss(1, 2), Boss(2, 1) } });
		Assert.False(bosses.IsAllBossDie());
		bosses.GC_GET_GANG_BOSS_REWARD(new C2078_GC_GET_GANG_BOSS_REWARD { bossId = 1 });
		bosses.GC_GET_GANG_BOSS_REWARD(new C2078_GC_GET_GANG_BOSS_REWARD { bossId = 9 });
		Assert.Equal(GangBossDataManager.REQARD_RECEIVE_STATE, bosses.GetBossInfoById(1).isReceive);
		Assert.Equal(GangBossDataManager.REWARD_HAS_STATE, bosses.GetBossInfoById(2).isReceive);
		Assert.Null(bosses.GetBossInfoById(9));
		bosses.GC_GET_GANG_BOSS_INFO(new C2078_GC_GET_GANG_BOSS_INFO { gangBossList = new[] { Boss(1, 2) } });
		Assert.True(bosses.IsAllBossDie());
	}

	// War jobs 37 and 42: the map draws each point's owner from the server list, crowds a spawn camp, offers
	// attacks only on points linked to owned ones, and walks the figure to a clicked point; a click on the
	// point it stands on stops it there.
	[Fact]
	public void WarMapDrawsOwnersAndWalksTheFigureToAClickedPoint()
	{
		Views();
		var table = (Dictionary<int, object>)DATA.GetItemsByFilename("gang_war_point");
		table.Clear();
		for (int id = 0; id < 7; id++)
			table[id] = new Gang_war_pointData { id = id, linkPoints = id < 2 ? "2 3" : "4", name = "p" + id };
		var gang = GlobalData.GangDataMng = new GangDataManager();
		gang.Initialize();
		Assert.False(gang.HasGang());
		Assert.False(gang.IsMyGang(0));
		gang.gangId = 5;
		for (int i = 0; i < gang.MapInfo.points.Count; i++)
			gang.MapInfo.points[i].x = 100 * i;
		gang.gangWarInfo.SetData(new C2062_GC_JOIN_GANG_WAR_SECEN { point = 0, attackPoint = 1 });
		var war = (GangWar)WindowStack.Instance.OpenWindow(WindowResId.GangWarPanel);
		try
		{
			war.Show(GangWarBattleState.WAR_START, true);
			var map = war.GetComponentInChildren<GangWarMap>();
			map.SetGangWar(war);
			map.SetListData(new[] { new listGangWarPoint { point = 2, gangId = 5, gangName = "Us" }, new listGangWarPoint { point = 1, gangId = 8, gangName = "Them" } });
			Assert.Equal(5, map.PointList.Count);
			Assert.Equal(new[] { Color.red, Color.blue, Color.white }, map.PointList.Take(3).Select(p => p.transform.Find("Sprite_Point").GetComponent<UISprite>().color));
			Assert.Equal(new[] { true, false, true, false }, new[] { 2, 3, 4, 5 }.Select(map.isShowAttackBtn));
			map.SetFuhuodianCount(0, 4);
			Assert.Equal(4, war.GetComponentsInChildren<Transform>().Count(t => t.name.StartsWith("OtherCharacterPref") && t.parent.name == "Mount2"));

			map.SetChacterLoc();
			map.JudianClick(2);
			for (int frame = 0; frame < 120 && gang.gangWarInfo.characterInfo.curLoc != 4; frame++)
			{
				EngineLoop.Tick(1f / 30f);
				map.SelfCharacterUpdate();
			}
			Assert.Equal(4, gang.gangWarInfo.characterInfo.curLoc);
			map.JudianClick(2);
			Assert.Equal(GangWarMoveState.Idle, gang.gangWarInfo.characterInfo.state);
		}
		finally
		{
			war.Close();
		}
	}

	// War rules (map not yet read): joining at the spawn camp leaves the player out of its crowd (never below 0) and puts the
	// figure on its camp; a scene update moves the figure only while it stands still.
	[Fact]
	public void WarSceneInfoPlacesTheFigureAndCountsTheCampCrowd()
	{
		GlobalData.GangDataMng = new GangDataManager();
		var war = new GangWarSyncInfo();
		war.SetData(new C2062_GC_JOIN_GANG_WAR_SECEN { point = 0, attackPoint = 2, count = 0 });
		Assert.Equal(0, war.fuhuodianOtherCount);
		Assert.Equal(1, war.characterInfo.curLoc);
		war.characterInfo.state = GangWarMoveState.Moving;
		war.SetData(new C2062_GC_GANG_WAR_UPDATE_SECEN_INFO { point = 3, count = 4 });
		Assert.Equal(1, war.characterInfo.curLoc);
		Assert.Equal(4, war.fuhuodianOtherCount);
		war.characterInfo.state = GangWarMoveState.Idle;
		war.SetData(new C2062_GC_GANG_WAR_UPDATE_SECEN_INFO { point = 3, count = 4 });
		Assert.Equal(4, war.characterInfo.curLoc);
		Assert.Equal(3, GangWarCharacterInfo.GetNormalIndex(4));
	}

	// Boss job 30 (the screen's part; the reply's routing through GangController is not in the build yet):
	// opened with the guild's boss info at hand, the screen draws a card per boss and the first alive boss's
	// hp and level; once every boss is dead only the finished note shows.
	[Fact]
	public void BossScreenDrawsTheBossCardsAndTheSelectedBoss()
	{
		Views();
		var table = (Dictionary<int, object>)DATA.GetItemsByFilename("gang_boss");
		table.Clear();
		for (int id = 1; id <= 2; id++)
			table[id] = new Gang_bossData { id = id, name = "Boss" + id, skills = "-" };
		var bosses = GlobalData.GangBossDataMng = new GangBossDataManager();
		var dead = new listGangBoss { bossId = 1, state = 2, isReceive = 1, rewardList = new RewardList[0] };
		bosses.GC_GET_GANG_BOSS_INFO(new C2078_GC_GET_GANG_BOSS_INFO { gangBossList = new[] { dead,
			new listGangBoss { bossId = 2, state = 1, level = 7, hp = 2500, maxHp = 10000, rewardList = new RewardList[0] } } });
		var panel = (GangBossPanel)WindowStack.Instance.OpenWindow(WindowResId.GangBossPanel);
		try
		{
			Transform grid = panel.transform.Find("ScrollView/Grid");
			Assert.Equal(new[] { "Boss1", "Boss2" }, Rows(grid, "LabelBossName"));
			Assert.True(grid.GetChild(0).Find("KillLayer").gameObject.activeSelf);
			Assert.False(grid.GetChild(1).Find("KillLayer").gameObject.activeSelf);
			Assert.Equal("Lv.7", panel.transform.Find("LabelBossLevel").GetComponent<UILabel>().text);
			Assert.Equal("25.00%", panel.transform.Find("LabelSliderDesc").GetComponent<UILabel>().text);
			Assert.False(panel.transform.Find("BottomFinish").gameObject.activeSelf);
			bosses.GC_GET_GANG_BOSS_INFO(new C2078_GC_GET_GANG_BOSS_INFO { gangBossList = new[] { dead } });
			panel.UpdateData();
			Assert.True(panel.transform.Find("BottomFinish").gameObject.activeSelf);
			Assert.False(panel.transform.Find("BottomCenter").gameObject.activeSelf);
		}
		finally
		{
			panel.Close();
		}
	}
}

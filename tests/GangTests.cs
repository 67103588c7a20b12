using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Net.Package;
using UnityEngine;
using Xunit;

[Collection("Engine")]
[RestoresTables]
public class GangTests
{
	// The controller broadcasts its reply under GC_GET_GANG, GangPanel listens under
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

	static listMember Row(long id, byte job) => new listMember { playerId = id, name = "m" + id, job = job };

	[Fact]
	public void MemberListFollowsServerCountsPushesAndKicks()
	{
		var gang = new GangMyVo();
		gang.SetMembers(new C2035_GC_GET_MEMBERS { gangNum = 9, gangMaxNum = 20, memberList = new[] { Row(1, 10), Row(2, 0) } });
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

	// The rules dialog shows the boss rules' two rows, then the war rules' five (rows are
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

	// The war map's tables: points 0 to 6 (the camps link to points 2 and 3, the others to 4); the layout is the shipped one.
	static void WarMap()
	{
		Table("common", 2062003, new CommonData { id = 2062003, __val = "1" }); // guild war switched on
		var table = (Dictionary<int, object>)DATA.GetItemsByFilename("gang_war_point");
		table.Clear();
		for (int id = 0; id < 7; id++)
			table[id] = new Gang_war_pointData { id = id, linkPoints = id < 2 ? "2 3" : "4", name = "p" + id };
	}

	// A running war the guild signed up for; the player joins at his first camp, his guild holds point 2, another point 1.
	const string War = "on 20621035 20621036 state=2 isApply=1";
	const string Join = "on 20621005 20621006 point=0 attackPoint=1 count=5 gangWarPointList[0].point=2 gangWarPointList[0].gangId=5"
		+ " gangWarPointList[0].gangName=Us gangWarPointList[1].point=1 gangWarPointList[1].gangId=8 gangWarPointList[1].gangName=Them";

	// The main panel's war button, once the hall's own war state request is answered (else both replies open the war).
	static void ClickWar()
	{
		var main = Shown<GangMainPanel>(WindowResId.GangMainPanel);
		TowerTests.Until(() => hallWarState);
		Click(main, "ButtonWar");
	}

	// The war screen from the guild's war button, once the join reply has drawn the map.
	static GangWarMap OpenWar()
	{
		ClickWar();
		var map = Shown<GangWar>(WindowResId.GangWarPanel).GetComponentInChildren<GangWarMap>();
		TowerTests.Until(() => map.PointList.Count == 5);
		return map;
	}

	// A click on a point (1 to 5) walks the figure there on the frames.
	static void WalkTo(GangWarMap map, int point)
	{
		UICamera.Click(map.PointList[point - 1].gameObject);
		TowerTests.Until(() => GlobalData.GangDataMng.gangWarInfo.characterInfo.curLoc == point + 1);
	}

	// War: joining the war draws each point's owner where the layout puts it and the figure on the player's camp;
	// the scene push redraws the owners and crowds the camp, an owner push flags its point; attacks are offered only on points
	// linked to owned ones, and the figure walks to a clicked point.
	[Fact]
	public void WarMapDrawsOwnersAndWalksTheFigureToAClickedPoint()
	{
		WarMap();
		Home(new[] { Member, War, Join }, server =>
		{
			var sent = Sent(server);
			var map = OpenWar();
			Request<C2062_CG_JOIN_GANG_WAR_SECEN_1005>(sent);
			Assert.Equal(new[] { Color.red, Color.blue, Color.white }, map.PointList.Take(3).Select(p => p.transform.Find("Sprite_Point").GetComponent<UISprite>().color));
			Assert.Equal(new Vector3(-150, 100, 0), map.PointList[0].transform.localPosition);
			var figure = map.GetComponentInChildren<GangWarCharacterMove>();
			Assert.Equal(new Vector3(-300, 0, 0), figure.transform.localPosition);
			TowerTests.Deliver(new C2062_GC_GANG_WAR_UPDATE_SECEN_INFO { count = 5, gangWarPointList = new[] {
				new listGangWarPoint { point = 3, gangId = 5, gangName = "Us" }, new listGangWarPoint { point = 2 } } });
			Assert.Equal(new[] { Color.red, Color.white, Color.blue }, map.PointList.Take(3).Select(p => p.transform.Find("Sprite_Point").GetComponent<UISprite>().color));
			Assert.Equal(new[] { true, true, false, false }, new[] { 2, 3, 4, 5 }.Select(map.isShowAttackBtn));
			TowerTests.Deliver(new C2062_GC_GANG_WAR_PUSH_POINT_CHANGE { point = 3, gangName = "New", colorId = 2 });
			Assert.Equal("New", map.PointList[2].transform.Find("Label_Flag").GetComponent<UILabel>().text);
			Assert.Equal(4, map.GetComponentsInChildren<Transform>().Count(t => t.name.StartsWith("OtherCharacterPref") && t.parent.name == "Mount2"));
			WalkTo(map, 4);
			Assert.Equal(new Vector3(150, 100, 0), figure.transform.localPosition);
		});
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

	// Boss (the screen's part; BossButtonOpensTheBossScreen takes the route from the guild screen):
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

	// Guild jobs from the start: the stand-in server answers from the script, GangController routes the replies.
	static GameServer Serve(params string[] script)
	{
		var server = TowerTests.Start(script);
		GangController.Instance.Init();
		GlobalData.GangDataMng = new GangDataManager();
		GlobalData.GangDataMng.Initialize();
		GlobalData.PlayerVo.playerName = "Me";
		GlobalData.PlayerVo.playerId = 1;
		GlobalData.PlayerVo.Level = 30;
		((Dictionary<int, object>)DATA.GetItemsByFilename("consume"))[70005] = new ConsumeData { id = 70005, consume_diamond = 300 };
		return server;
	}

	static void Done(GameServer server)
	{
		WindowStack.Instance.DestoryAll();
		TowerTests.Stop(server);
	}

	// The same windows, answered by a server with a new script (one request, another reply).
	static GameServer Restart(GameServer server, params string[] script)
	{
		TowerTests.Stop(server);
		return TowerTests.Start(script);
	}

	static List<byte[]> Sent(GameServer server)
	{
		var frames = new List<byte[]>();
		server.Received += frame => { lock (frames) frames.Add(frame); };
		return frames;
	}

	static T Request<T>(List<byte[]> frames) where T : ProtocolBase, new()
	{
		var msg = new T();
		string[] name = msg.GetType().Name.Split('_');
		short module = short.Parse(name[0].Substring(1)), command = short.Parse(name.Last());
		System.Func<byte[], bool> sent = f => System.BitConverter.ToInt16(f, 0) == module && System.BitConverter.ToInt16(f, 2) == command;
		TowerTests.Until(() => { lock (frames) return frames.Any(sent); });
		lock (frames) msg.Read(new ReadNetPacket(frames.Last(sent)));
		return msg;
	}

	static T Shown<T>(WindowRes res) where T : WindowBase
	{
		TowerTests.Until(() => WindowStack.Instance.GetWindow(res) != null);
		return (T)WindowStack.Instance.GetWindow(res);
	}

	static void Click(Component root, string path) => UICamera.Click(root.transform.Find(path).gameObject);

	static string Text(Component root, string path) => root.transform.Find(path).GetComponent<UILabel>().text;

	const string List = "on 20351001 20351002 gangList[0].gangId=7 gangList[0].gangName=Low gangList[0].gangLevel=1 gangList[0].gangNum=3 gangList[0].gangMaxNum=20"
		+ " gangList[1].gangId=8 gangList[1].gangName=High gangList[1].gangLevel=4 gangList[1].gangNum=20 gangList[1].gangMaxNum=20";

	const string Member = "on 20351001 20351004 gangId=5 gangName=Us job=10 gangLevel=2";

	static void Table(string file, int id, object row) => ((Dictionary<int, object>)DATA.GetItemsByFilename(file))[id] = row;

	static GangMainPanel OpenMain()
	{
		WindowStack.Instance.OpenWindow(WindowResId.GangPanel);
		return Shown<GangMainPanel>(WindowResId.GangMainPanel);
	}

	static bool hallWarState;

	// Guild jobs from the home screen: the program starts and signs in, the server sends the player, and the home screen's
	// guild button opens the guild screen (a guild's main panel with Member); the server answers from the script.
	static void Home(string[] script, System.Action<GameServer> play)
	{
		GlobalData.GangDataMng = new GangDataManager(); // a new player's guild
		GlobalData.GangDataMng.Initialize();
		hallWarState = false;
		Callback<C2062_GC_GET_GANG_WAR_STATE> heard = msg => hallWarState = true;
		Messenger.AddListener(GangEvent.GC_GET_GANG_WAR_STATE.ToString(), heard);
		try
		{
			GameSession.Home(script, (server, bigMap) =>
			{
				try
				{
					UICamera.Click((GameObject)bigMap.mainUIPanel.mainUIButton.Find("GangButton"));
					play(server);
				}
				finally
				{
					WindowStack.Instance.DestoryAll();
				}
			});
		}
		finally
		{
			Messenger.RemoveListener(GangEvent.GC_GET_GANG_WAR_STATE.ToString(), heard);
		}
	}

	const string Members = "on 20351057 20351058 gangNum=3 gangMaxNum=20 leftCount=1 approveRule=1"
		+ " memberList[0].playerId=1 memberList[0].name=Me memberList[0].job=10 memberList[0].isOnline=1 memberList[0].level=30"
		+ " memberList[1].playerId=2 memberList[1].name=Bo memberList[1].isOnline=1 memberList[1].level=9 memberList[1].leftCount=1"
		+ " memberList[2].playerId=3 memberList[2].name=Cy memberList[2].job=5 memberList[2].level=20";

	// The member list of the guild (the player leads it unless job says otherwise).
	static GangMemberPanel OpenMembers(GameServer server)
	{
		Click(OpenMain(), "ButtonMember");
		var panel = Shown<GangMemberPanel>(WindowResId.GangMemberPanel);
		TowerTests.Until(() => Rows(panel.transform.Find("Panel"), "LabelLevel").Length == 3);
		return panel;
	}

	static void Confirm() => TowerTests.Click(ApplicationGlobal.alert, "Button_Ok");

	static GangApplyPanel OpenApply()
	{
		WindowStack.Instance.OpenWindow(WindowResId.GangPanel);
		return Shown<GangApplyPanel>(WindowResId.GangApplyPanel);
	}

	// With a guild the reply opens the main panel (hall shows the guild), without one the guild list.
	[Fact]
	public void GuildScreenOpensTheMainPanelForAMember()
	{
		var server = Serve("on 20351001 20351004 gangId=5 gangName=Us job=10 gangLevel=2");
		try
		{
			WindowStack.Instance.OpenWindow(WindowResId.GangPanel);
			var main = Shown<GangMainPanel>(WindowResId.GangMainPanel);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.GangApplyPanel));
			Assert.Equal(LS.Str("gang_gonggao"), Text(main, "GangHall/LabelNotice"));
		}
		finally
		{
			Done(server);
		}
	}

	// Without a guild the reply is the guild list: rows sorted by level, a full guild shows its tip.
	[Fact]
	public void GuildScreenListsTheGuildsForAPlayerWithout()
	{
		var server = Serve(List);
		try
		{
			var apply = OpenApply();
			Transform rows = apply.transform.Find("GangList/Panel");
			Assert.Equal(new[] { "High", "Low" }, Rows(rows, "GangName"));
			Assert.Equal(LS.Str("gang_full_member"), Text(rows.GetChild(0), "GangTips"));
			Assert.True(rows.GetChild(1).Find("Button_Request").gameObject.activeSelf);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.GangMainPanel));
		}
		finally
		{
			Done(server);
		}
	}

	// A name search replaces the rows with the found guilds; a blank search reloads the whole list.
	[Fact]
	public void SearchReplacesTheRowsAndABlankSearchReloads()
	{
		var server = Serve(List, "on 20351033 20351034 gangList[0].gangId=9 gangList[0].gangName=Found gangList[0].gangNum=1 gangList[0].gangMaxNum=20");
		try
		{
			var apply = OpenApply();
			Transform rows = apply.transform.Find("GangList/Panel");
			var search = apply.transform.Find("Search").GetComponent<GangSearchControl>();
			var input = search.transform.Find("Input_Msg").GetComponent<UIInput>();
			input.value = "Found";
			Click(search, "Button_Search");
			TowerTests.Until(() => Rows(rows, "GangName").SequenceEqual(new[] { "Found" }));
			input.value = " ";
			Click(search, "Button_Search");
			TowerTests.Until(() => Rows(rows, "GangName").SequenceEqual(new[] { "High", "Low" }));
		}
		finally
		{
			Done(server);
		}
	}

	// Applying moves the row to the top as applied; cancelling turns it back.
	[Fact]
	public void ApplyAndCancelSwitchTheRow()
	{
		var server = Serve(List, "on 20351007 20351008 gangId=7", "on 20351081 20351082 id=7");
		try
		{
			Transform rows = OpenApply().transform.Find("GangList/Panel");
			Click(rows.GetChild(1), "Button_Request");
			TowerTests.Until(() => Rows(rows, "GangName")[0] == "Low");
			Assert.Equal(LS.Str("file_cs_GangItem_1"), Text(rows.GetChild(0), "Button_Request/Label"));
			Click(rows.GetChild(0), "Button_Request");
			TowerTests.Until(() => Rows(rows, "GangName")[0] == "High");
			Assert.Equal(LS.Str("file_cs_GangItem_2"), Text(rows.GetChild(1), "Button_Request/Label"));
		}
		finally
		{
			Done(server);
		}
	}

	const string Others = "on 20351059 20351060 gangList[0].gangId=7 gangList[0].gangName=Low gangList[0].gangNum=3 gangList[0].gangMaxNum=20";

	static GangOthersPanel OpenOthers()
	{
		Click(OpenMain(), "ButtonOtherGang");
		var others = Shown<GangOthersPanel>(WindowResId.GangOtherPanel);
		TowerTests.Until(() => Rows(others.transform.Find("GangList/Panel"), "GangName").Length > 0);
		return others;
	}

	// The other guilds are listed with a switch button; a confirmed switch leaves and applies, and its reply
	// closes the guild panels.
	[Fact]
	public void OtherGuildsOfferASwitch()
	{
		var server = Serve(Member, Others, "on 20351093 20351094");
		var sent = Sent(server);
		try
		{
			Transform row = OpenOthers().transform.Find("GangList/Panel").GetChild(0);
			Assert.Equal(LS.Str("gang_job_hopper"), Text(row, "Button_Request/Label"));
			Click(row, "Button_Request");
			Confirm();
			Assert.Equal(7, Request<C2035_CG_GANG_EXIT_AND_APPLY_1093>(sent).gangId);
			TowerTests.Until(() => WindowStack.Instance.GetWindow(WindowResId.GangPanel) == null);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.GangMainPanel));
		}
		finally
		{
			Done(server);
		}
	}

	// Pushes of a new guild and of another guild's dismissal add and drop its row; the own guild's dismissal leaves it.
	[Fact]
	public void GuildPushesUpdateTheOtherGuilds()
	{
		var server = Serve(Member, Others);
		try
		{
			Transform rows = OpenOthers().transform.Find("GangList/Panel");
			TowerTests.Deliver(new C2035_GC_PUSH_NEW_GANG { gangId = 9, gangName = "New", gangNum = 1, gangMaxNum = 20 });
			Assert.Equal(new[] { "New", "Low" }, Rows(rows, "GangName"));
			TowerTests.Deliver(new C2035_GC_PUSH_DISMISS { gangId = 7 });
			Assert.Equal(new[] { "New" }, Rows(rows, "GangName"));
			TowerTests.Deliver(new C2035_GC_PUSH_DISMISS { gangId = 5 });
			Assert.Equal(0, GlobalData.GangDataMng.gangId);
		}
		finally
		{
			Done(server);
		}
	}

	// One click applies to the open-rule guilds that have room, else to those that review.
	[Fact]
	public void OneClickAppliesToOpenGuildsFirst()
	{
		var rules = (Dictionary<int, object>)DATA.GetItemsByFilename("gang_approve_rule");
		rules[0] = new Gang_approve_ruleData { id = 0, isAuto = "false" };
		rules[1] = new Gang_approve_ruleData { id = 1, isAuto = "true" };
		var server = Serve(List + " gangList[2].gangId=9 gangList[2].approveRule=1 gangList[2].gangNum=1 gangList[2].gangMaxNum=5");
		var sent = Sent(server);
		try
		{
			Click(OpenApply(), "Button_OneKeyApply");
			Assert.Equal(new long[] { 9 }, Request<C2035_CG_GANG_FAST_APPLY_1101>(sent).gangIdList.Select(g => g.gangId));
		}
		finally
		{
			Done(server);
		}
	}

	// A named guild is created with the emblem picked (the picker starts on the prefab's first emblem), and the
	// guild info that follows opens the main panel.
	[Fact]
	public void CreatingAGuildOpensTheMainPanel()
	{
		for (int id = 1; id <= 3; id++)
			Table("gang_icon", id, new Gang_iconData { id = id, iconId = id });
		Table("gang_color", 1, new Gang_colorData { id = 1, r = 255 });
		var server = Serve(List);
		try
		{
			var apply = OpenApply();
			Click(apply, "Button_Create");
			var create = Shown<GangCreatePanel>(WindowResId.GangCreatePanel);
			create.transform.Find("Input_Msg").GetComponent<UIInput>().value = "Ours";
			Click(create, "SpriteIcon");
			var picker = Shown<GangSelectIconPanel>(WindowResId.GangIconSelectPanel);
			Assert.True(picker.transform.Find("table/1/SpriteSelect").gameObject.activeSelf);
			Click(picker, "table/3");
			Click(picker, "Button_Select");
			Assert.Equal("gonghui-3", create.transform.Find("SpriteIcon").GetComponent<UISprite>().spriteName);
			// A refused create keeps the panel open; the emblem picked after it is the one sent next.
			server = Restart(server, "on 20351009 20351010 status=1");
			Click(create, "Button_Create");
			TowerTests.Until(() => ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text == ErrorInfo.GetInfo(1));
			Click(create, "SpriteIcon");
			Click(Shown<GangSelectIconPanel>(WindowResId.GangIconSelectPanel), "table/2");
			Click(Shown<GangSelectIconPanel>(WindowResId.GangIconSelectPanel), "Button_Select");
			server = Restart(server, "on 20351009 20351010", "on 20351001 20351004 gangId=5 gangName=Ours job=10");
			var sent = Sent(server);
			Click(create, "Button_Create");
			var request = Request<C2035_CG_CREATE_GANG_1009>(sent);
			Assert.Equal(("Ours", 2, 1), (request.gangName, request.iconId, request.approveRule));
			Shown<GangMainPanel>(WindowResId.GangMainPanel);
		}
		finally
		{
			Done(server);
		}
	}

	// The hall shows the guild's info, contribution and log rows, and the war state's notice.
	[Fact]
	public void HallShowsInfoLogAndWarNotice()
	{
		Table("gang_log", 1, new Gang_logData { id = 1, __log = "joined" });
		Table("gang_log", 11, new Gang_logData { id = 11, __log = "war soon" });
		Table("gang_level", 2, new Gang_levelData { id = 2, exp = 200 });
		var server = Serve(Member, "on 20621035 20621036 state=1",
			"on 20351051 20351052 gangId=5 gangName=Us gangLevel=2 leaderName=Me cont=50 logList[0].templateId=1 logList[1].templateId=1");
		try
		{
			Transform hall = OpenMain().transform.Find("GangHall");
			TowerTests.Until(() => Text(hall, "LabelContributeValue") == "50/200");
			Assert.Equal("Us", Text(hall, "LabelGangName"));
			Assert.Equal(0.25f, hall.Find("ProgressBarContribute").GetComponent<UISlider>().value);
			Assert.Equal(new[] { "joined", "joined" }, Rows(hall.Find("Log/Grid"), "LabelContent"));
			Assert.Equal("war soon", Text(hall, "LabelGangWarNotice"));
		}
		finally
		{
			Done(server);
		}
	}

	// The leader picks another emblem; the guild's new emblem goes to the server and the reply keeps it.
	[Fact]
	public void LeaderChangesTheEmblem()
	{
		for (int id = 1; id <= 3; id++)
			Table("gang_icon", id, new Gang_iconData { id = id, iconId = id });
		Table("gang_color", 1, new Gang_colorData { id = 1, r = 255 });
		var server = Serve(Member, "on 20351051 20351052 gangId=5 gangName=Us gangColor=1", "on 20351017 20351018 iconId=2 flagColor=1");
		var sent = Sent(server);
		try
		{
			var main = OpenMain();
			TowerTests.Until(() => GlobalData.GangDataMng.GetGangInfo().gangColor == 1);
			Click(main, "GangHall/SpriteIcon");
			var picker = Shown<GangSelectIconPanel>(WindowResId.GangIconSelectPanel);
			Click(picker, "table/2");
			Click(picker, "Button_Select");
			Assert.Equal(2, Request<C2035_CG_SET_INFO_1017>(sent).iconId);
			TowerTests.Until(() => GlobalData.GangDataMng.GetGangInfo().IconId == 2);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.GangIconSelectPanel));
		}
		finally
		{
			Done(server);
		}
	}

	// The leader edits the notice; it is sent with the emblem, and the guild's info push shows it in the hall.
	[Fact]
	public void LeaderEditsTheNotice()
	{
		var server = Serve(Member, "on 20351017 20351018", "on 20351017 20351032 gangNotice=Welcome");
		var sent = Sent(server);
		try
		{
			var main = OpenMain();
			Click(main, "GangHall/ButtonNotice");
			var notice = Shown<GangNoticePanel>(WindowResId.GangNoticePanel);
			notice.transform.Find("Input_Notice").GetComponent<UIInput>().value = "Welcome";
			Click(notice, "Button_Save");
			Assert.Equal("Welcome", Request<C2035_CG_SET_INFO_1017>(sent).gangNotice);
			TowerTests.Until(() => Text(main, "GangHall/LabelNotice") == "Welcome");
		}
		finally
		{
			Done(server);
		}
	}

	// The members are listed leader first, then online before offline, with the guild's count.
	[Fact]
	public void MembersAreListedLeaderThenOnline()
	{
		var server = Serve(Member, Members);
		try
		{
			var panel = OpenMembers(server);
			string level = LS.Str("gang_chengyunliebiao02");
			Assert.Equal(new[] { level + 30, level + 9, level + 20 }, Rows(panel.transform.Find("Panel"), "LabelLevel"));
			Assert.Equal(LS.Str("file_cs_GangMemberView_4") + "3/20)", Text(panel, "LabelNum"));
		}
		finally
		{
			Done(server);
		}
	}

	// The leader appoints a member; the reply closes the popup and the job push changes the member's job.
	[Fact]
	public void LeaderAppointsAMember()
	{
		var server = Serve(Member, Members, "on 20351013 20351014", "on 20351013 20351026 playerId=2 job=5");
		var sent = Sent(server);
		try
		{
			var panel = OpenMembers(server);
			Click(panel.transform.Find("Panel").GetChild(1), "BtnSet");
			Assert.True(panel.transform.Find("Container").gameObject.activeSelf);
			Click(panel, "Container/ChangeJobBtn");
			Confirm();
			var request = Request<C2035_CG_APPOINT_1013>(sent);
			Assert.Equal((2L, (byte)GangJob.CADRE), (request.playerId, request.job));
			TowerTests.Until(() => GlobalData.GangDataMng.GetMembers().Find(m => m.MemberId == 2).MemberJob == 5);
			Assert.False(panel.transform.Find("Container").gameObject.activeSelf);
		}
		finally
		{
			Done(server);
		}
	}

	// The leader kicks a member; the kick push takes the row away.
	[Fact]
	public void LeaderKicksAMember()
	{
		var server = Serve(Member, Members, "on 20351015 20351016", "on 20351015 20351028 playerId=2");
		try
		{
			var panel = OpenMembers(server);
			Transform rows = panel.transform.Find("Panel");
			Click(rows.GetChild(1), "BtnSet");
			Click(panel, "Container/QuitGangBtn");
			TowerTests.Until(() => Rows(rows, "LabelLevel").Length == 2);
		}
		finally
		{
			Done(server);
		}
	}

	// On his own row the leader dismisses the guild (the hall counts down), then cancels it.
	[Fact]
	public void LeaderDismissesThenCancels()
	{
		long soon = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 3600000;
		var server = Serve(Member, Members, "on 20351039 20351040 dismissTime=" + soon, "on 20351041 20351042");
		try
		{
			var panel = OpenMembers(server);
			Transform own = panel.transform.Find("Panel").GetChild(0);
			Click(own, "BtnSet");
			Confirm();
			var main = WindowStack.Instance.GetWindow(WindowResId.GangMainPanel);
			TowerTests.Until(() => Text(main, "GangHall/LabelNotice").StartsWith(LS.Str("gang_lghjshsy")));
			Click(own, "BtnSet");
			TowerTests.Until(() => GlobalData.GangDataMng.GetGangInfo().DismissTime == 0);
			Assert.False(Text(main, "GangHall/LabelNotice").StartsWith(LS.Str("gang_lghjshsy")));
		}
		finally
		{
			Done(server);
		}
	}

	// A member leaves; the guild screen opens again without a guild (the list).
	[Fact]
	public void MemberLeavesAndSeesTheList()
	{
		var server = Serve(Member.Replace("job=10", "job=0"), Members.Replace("job=10", "job=0"));
		try
		{
			var panel = OpenMembers(server);
			Click(panel.transform.Find("Panel").GetChild(0), "BtnSet");
			server = Restart(server, List, "on 20351047 20351048");
			Confirm();
			Shown<GangApplyPanel>(WindowResId.GangApplyPanel);
			Assert.Equal(0, GlobalData.GangDataMng.gangId);
		}
		finally
		{
			Done(server);
		}
	}

	// The leader changes the join rule; it is sent and the label shows it at once.
	[Fact]
	public void LeaderChangesTheJoinRule()
	{
		var server = Serve(Member, Members);
		var sent = Sent(server);
		try
		{
			var panel = OpenMembers(server);
			Click(panel, "BtnChange");
			Click(Shown<GangConditionPanel>(WindowResId.GangPassConditionPanel), "Button_Need30Lv");
			Assert.Equal(LS.Str("gang_apply_condition") + "(" + LS.Str("gang_apply_need_30lv") + ")", Text(panel, "LabelCondition"));
			Assert.Equal(3, Request<C2035_CG_MODIFY_APPROVE_RULE_1091>(sent).approveRule);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.GangPassConditionPanel));
		}
		finally
		{
			Done(server);
		}
	}

	// The leader reviews the join requests; an accepted one leaves the list.
	[Fact]
	public void LeaderAcceptsAJoinRequest()
	{
		var server = Serve(Member, Members, "on 20351005 20351006 applyList[0].playerId=8 applyList[0].name=Al applyList[1].playerId=9 applyList[1].name=Di",
			"on 20351011 20351012 playerId=8");
		var sent = Sent(server);
		try
		{
			Click(OpenMembers(server), "BtnApply");
			var requests = Shown<GangRequestPanel>(WindowResId.GangRequestPanel);
			Transform rows = requests.transform.Find("Panel");
			TowerTests.Until(() => Rows(rows, "LabelName").SequenceEqual(new[] { "Al", "Di" }));
			Click(rows.GetChild(0), "BtnAgree");
			TowerTests.Until(() => Rows(rows, "LabelName").SequenceEqual(new[] { "Di" }));
			Assert.Equal(1, Request<C2035_CG_HANDLE_APPLYES_1011>(sent).isAgree);
		}
		finally
		{
			Done(server);
		}
	}

	// A free worship of a member is sent; the reply uses up the day's worship, so the row's button goes and the worship screen closes.
	[Fact]
	public void FreeWorshipOfAMember()
	{
		var server = Serve(Member, Members, "on 20351061 20351062 playerId=2 leftCount=0");
		var sent = Sent(server);
		try
		{
			Transform row = OpenMembers(server).transform.Find("Panel").GetChild(1);
			Click(row, "BtnMobai");
			Click(Shown<GangWorshipPanel>(WindowResId.GangWorshipPanel), "FreeSpriteIcon");
			var request = Request<C2035_CG_GANG_WORSHIP_1061>(sent);
			Assert.Equal((2L, 1), (request.playerId, (int)request.id));
			TowerTests.Until(() => !row.Find("BtnMobai").gameObject.activeSelf);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.GangWorshipPanel));
		}
		finally
		{
			Done(server);
		}
	}

	// A click on another member's row opens the chat/inspect popup for him; on the player's own row nothing opens.
	[Fact]
	public void MemberRowOpensTheChatPopup()
	{
		var server = Serve(Member, Members);
		try
		{
			Transform rows = OpenMembers(server).transform.Find("Panel");
			UICamera.Click(rows.GetChild(0).gameObject);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.ChatSelectPanel));
			UICamera.Click(rows.GetChild(1).gameObject);
			var chat = Shown<ChatSelectPanel>(WindowResId.ChatSelectPanel);
			Assert.Equal(Text(rows.GetChild(1), "LabelName"), ((UILabel)chat.Find("nameLbl")).text);
		}
		finally
		{
			Done(server);
		}
	}

	static void Levels()
	{
		for (int id = 1; id <= 3; id++)
			Table("gang_level", id, new Gang_levelData { id = id, exp = 100 * id, count = 10 * id });
	}

	// The level-up screen shows the next cost; leveling up is sent and the hall is fetched again.
	[Fact]
	public void LevelUpRefetchesTheHall()
	{
		Levels();
		var server = Serve(Member, "on 20351053 20351054 cont=500 gangLevel=2");
		try
		{
			var main = OpenMain();
			Click(main, "SpriteUpIcon");
			var panel = Shown<GangLevelUpPanel>(WindowResId.GangLevelUpPanel);
			TowerTests.Until(() => Text(panel, "LabelPossessNum") == "500");
			Assert.Equal("200", Text(panel, "LabelUpgradeCostGangCoin"));
			Assert.Equal(string.Format(LS.Str("gang_leveluptip1"), 10), Text(panel, "LabelTip1"));
			server = Restart(server, "on 20351055 20351056 cont=300 gangLevel=3", "on 20351051 20351052 gangId=5 gangName=Us gangLevel=3 cont=300");
			Click(panel, "LevelUpBtn");
			TowerTests.Until(() => Text(main, "GangHall/LabelLevel") == LS.Str("gang_xinxi03") + 3);
		}
		finally
		{
			Done(server);
		}
	}

	// The shop shows the balances and opens goods by guild level; a purchase replaces the balances.
	[Fact]
	public void ShopBuysAGoods()
	{
		var shop = (Dictionary<int, object>)DATA.GetItemsByFilename("gang_shop");
		shop.Clear();
		shop[1] = new Gang_shopData { id = 1, gang_coin = 10, gang_level = 1, output_id = 990012 };
		shop[2] = new Gang_shopData { id = 2, crystal = 5, gang_level = 9, output_id = 990012 };
		Table("item", 501, new ItemData { id = 501, quality = 2, name = "Flag" });
		Table("new_output", 990012, new New_outputData { id = 990012, output_item = "501:1:3:3" });
		GlobalData.OutputDataMng.InitData();
		var server = Serve(Member, "on 20351019 20351020 gangCoin=100 crystal=7", "on 20351021 20351022 shopId=1 gangCoin=90 crystal=7");
		var sent = Sent(server);
		try
		{
			Click(OpenMain(), "ButtonShop");
			var panel = Shown<GangShopPanel>(WindowResId.GangShopPanel);
			Transform rows = panel.transform.Find("gridtable");
			TowerTests.Until(() => Text(panel, "LabelContribute") == "100" && rows.childCount == 2);
			Assert.Equal(new[] { "10", "5" }, Rows(rows, "LabelMoney"));
			Assert.False(rows.GetChild(1).Find("LevelUpBtn").gameObject.activeSelf);
			Click(rows.GetChild(0), "LevelUpBtn");
			Assert.Equal(1, Request<C2035_CG_GANG_BUY_1021>(sent).shopId);
			TowerTests.Until(() => Text(panel, "LabelContribute") == "90");
		}
		finally
		{
			Done(server);
		}
	}

	// The main panel's buttons open the tasks, mercenaries and other guilds; the rules open as the guild rules.
	[Fact]
	public void MainPanelOpensTheSubFeatures()
	{
		var server = Serve(Member);
		try
		{
			var main = OpenMain();
			foreach (var (button, res) in new[] { ("ButtonMission", WindowResId.GangMissionPanel), ("ButtonMercenary", WindowResId.GangMercenaryPanel),
				("ButtonOtherGang", WindowResId.GangOtherPanel), ("ButtonExplain", WindowResId.GangHelpPanel) })
			{
				Click(main, button);
				Assert.NotNull(WindowStack.Instance.GetWindow(res));
			}
			Assert.Equal(LS.Str("gang_tip_rewardDesc"), Rows(WindowStack.Instance.GetWindow(WindowResId.GangHelpPanel).transform.Find("CustomGrid/table"), "LabelDesc").Last());
		}
		finally
		{
			Done(server);
		}
	}

	static void Feasts()
	{
		Table("gang_feast", 1, new Gang_feastData { id = 1, consumeId = 70005, outputId = 990013, vipLv = 0 });
		Table("gang_feast", 2, new Gang_feastData { id = 2, consumeId = 70005, outputId = 990013, vipLv = 5 });
		Table("item", 501, new ItemData { id = 501, quality = 2 });
		Table("new_output", 990013, new New_outputData { id = 990013, output_item = "501:1:30:30,501:1:8:8" });
		GlobalData.OutputDataMng.InitData();
		GlobalData.VipMng.CurrentVipLevel = 0;
	}

	// With no feast running the feast screen opens; the VIP-0 player may hold feast 1 only; holding it refetches the hall.
	[Fact]
	public void HoldingAFeastRefetchesTheHall()
	{
		Feasts();
		Levels();
		var server = Serve(Member, "on 20351099 20351100 buyCount=1");
		try
		{
			var main = OpenMain();
			Click(main, "SpriteShengYanIcon");
			var feast = Shown<GangShengYanPanel>(WindowResId.GangShengYanPanel);
			TowerTests.Until(() => ((UIButton)feast.Find("GJButtonOpen")).isEnabled);
			Assert.Equal("30", Text(feast, "GJGangMoneyNum"));
			Assert.Equal(LS.Str("gang_hhsy_vip_lower"), Text(feast, "HHVIPOpenText"));
			server = Restart(server, "on 20351095 20351096", "on 20351051 20351052 gangId=5 gangName=Us gangLevel=2 cont=77");
			var sent = Sent(server);
			Click(feast, "GJButtonOpen");
			Assert.Equal(1, Request<C2035_CG_GANG_BUY_FEAST_1095>(sent).feastModelId);
			TowerTests.Until(() => Text(main, "GangHall/LabelContributeValue") == "77/200");
		}
		finally
		{
			Done(server);
		}
	}

	// With a feast running the click shows its state: kind, guests and log.
	[Fact]
	public void RunningFeastShowsItsState()
	{
		Table("gang_log", 1, new Gang_logData { id = 1, __log = "joined" });
		long end = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 600000;
		var server = Serve(Member, "on 20351099 20351100 feastModelId=2 receivedCount=4 logList[0].templateId=1 endTime=" + end);
		try
		{
			Click(OpenMain(), "SpriteShengYanIcon");
			var state = Shown<GangShengYanStatePanel>(WindowResId.GangShengYanStatePanel);
			Assert.Equal(LS.Str("gang_hhsy"), Text(state, "Label_sy"));
			Assert.Equal("4", Text(state, "Label_sy_menber_num"));
			Assert.Equal(new[] { "joined" }, Rows(state.transform.Find("Scroll View/ScrollContent"), "Label_Content"));
		}
		finally
		{
			Done(server);
		}
	}

	// A running feast invites the player; joining shows the giver's envelope, opening it is sent and closes it.
	[Fact]
	public void JoiningAFeastOpensTheRedEnvelope()
	{
		var server = Serve(Member, "on 20351099 20351100 feastCount=1", "on 20351097 20351098 feastId=3 name=Bo ration=5", "on 20351103 20351104");
		var sent = Sent(server);
		try
		{
			OpenMain();
			Click(Shown<GangShengYanOpenPanel>(WindowResId.GangShengYanOpenPanel), "Button_HuoYan");
			var envelope = Shown<GangShengYanRedPacketPanel>(WindowResId.GangShengYanRedPacketPanel);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.GangShengYanOpenPanel));
			Assert.Equal("Bo", Text(envelope, "PlayerName"));
			Click(envelope, "Button_Open");
			Assert.Equal(3, Request<C2035_CG_GANG_OPEN_RED_ENVELOPE_1103>(sent).feastId);
			TowerTests.Until(() => WindowStack.Instance.GetWindow(WindowResId.GangShengYanRedPacketPanel) == null);
		}
		finally
		{
			Done(server);
		}
	}

	// The task screen asks for the tasks and lists them; a refresh replaces the offer; an accepted task's button turns
	// to submit, and submitting it takes it off the list and refetches the hall.
	[Fact]
	public void GuildTasksAreAcceptedAndSubmitted()
	{
		Levels();
		Table("gang_task", 4, new Gang_taskData { id = 4, __name = "Hunt", cont = 30 });
		Table("gang_task", 5, new Gang_taskData { id = 5, __name = "Guard", cont = 20 });
		Table("gang_task", 6, new Gang_taskData { id = 6, __name = "Trade", cont = 10 });
		var server = Serve(Member, "on 20351063 20351064 taskList[0].taskId=5", "on 20351067 20351068 taskList[0].taskId=4 taskList[1].taskId=6",
			"on 20351079 20351080 taskId=4 taskList[0].taskId=4 taskList[0].isAccept=1 taskList[1].taskId=6");
		var sent = Sent(server);
		try
		{
			var main = OpenMain();
			Click(main, "ButtonMission");
			var panel = Shown<GangMissionPanel>(WindowResId.GangMissionPanel);
			Request<C2035_CG_GANG_TASKS_1063>(sent);
			Transform rows = panel.transform.Find("Grid");
			TowerTests.Until(() => Rows(rows, "Label_Name").SequenceEqual(new[] { "Guard" }));
			Click(panel, "Button_Refresh");
			TowerTests.Until(() => Rows(rows, "Label_Name").SequenceEqual(new[] { "Hunt", "Trade" }));
			Click(rows.GetChild(0), "Button_Do");
			Assert.Equal(4, Request<C2035_CG_GANG_ACCEPT_TASK_1079>(sent).taskId);
			TowerTests.Until(() => Text(rows.GetChild(0), "Button_Do/Label") == LS.Str("gang_task_submit"));
			server = Restart(server, "on 20351065 20351066", "on 20351051 20351052 gangId=5 gangName=Us gangLevel=2 cont=40");
			sent = Sent(server);
			Click(rows.GetChild(0), "Button_Do");
			Assert.Equal(4, Request<C2035_CG_GANG_SUBMIT_TASK_1065>(sent).taskId);
			TowerTests.Until(() => Text(main, "GangHall/LabelContributeValue") == "40/200");
			Assert.Equal(new[] { "Trade" }, Rows(rows, "Label_Name"));
		}
		finally
		{
			Done(server);
		}
	}

	// The mercenary screen lists the player's stationed cards and his others; a card is stationed in the first free
	// slot, a mercenary recalled, and each reply moves the card between the lists.
	[Fact]
	public void MercenariesAreStationedListedAndRecalled()
	{
		Table("card", 7101, new CardData { id = 7101, __name = "Archer" });
		Table("card", 7102, new CardData { id = 7102, __name = "Knight" });
		Home(new[] { Member, "push 20076031 cardList[0].cardModelId=7101 cardList[1].cardModelId=7102",
			"on 20351069 20351070 mercenaryList[0].index=1 mercenaryList[0].cardId=7101 mercenaryList[0].rentGangCoin=6",
			"on 20351071 20351072 index=2 cardId=7102", "on 20351073 20351074 index=1 holdGangCoin=20" }, server =>
		{
			var sent = Sent(server);
			Click(Shown<GangMainPanel>(WindowResId.GangMainPanel), "ButtonMercenary");
			var panel = Shown<GangMercenaryPanel>(WindowResId.GangMercenaryPanel);
			Transform held = panel.transform.Find("Grid_My"), cards = panel.transform.Find("Grid_Card");
			TowerTests.Until(() => Rows(held, "Label_Name").SequenceEqual(new[] { "Archer" }));
			Assert.Equal("6", Text(held.GetChild(0), "Label_Coin"));
			Assert.Equal(new[] { "Knight" }, Rows(cards, "Label_Name"));
			Click(cards.GetChild(0), "Button_Hold");
			var hold = Request<C2035_CG_GANG_HOLD_MERCENARY_1071>(sent);
			Assert.Equal((2, 7102), (hold.index, hold.cardId));
			TowerTests.Until(() => Rows(held, "Label_Name").SequenceEqual(new[] { "Archer", "Knight" }) && Rows(cards, "Label_Name").Length == 0);
			Click(held.GetChild(0), "Button_Recall");
			Assert.Equal(1, Request<C2035_CG_GANG_BACK_MERCENARY_1073>(sent).index);
			TowerTests.Until(() => Rows(held, "Label_Name").SequenceEqual(new[] { "Knight" }) && Rows(cards, "Label_Name").SequenceEqual(new[] { "Archer" }));
		});
	}

	// From the lineup, a battle that takes mercenaries lists the guild's; a tap rents one (after the alert's OK), and the reply
	// puts it into the lineup sent to the server.
	[Fact]
	public void RentingAMercenaryFromTheLineup()
	{
		Table("card", 7102, new CardData { id = 7102 });
		LineupTests.Session(new[] { "on 20528100 20528102 strategosModelId=301 cardModelIdList[0].cardModelId=7101",
			"on 20351075 20351076 gangCoin=50 mercenaryList[0].id=8 mercenaryList[0].cardId=7102 mercenaryList[0].playerName=Bo", "on 20351077 20351078 id=8" }, server =>
		{
			var sent = Sent(server);
			GlobalData.GangDataMng = new GangDataManager { gangId = 5 };
			try
			{
				var lineup = LineupTests.Open(BattleType.MILITARY_SCIENCE, null);
				BattleLineupCardControl tile = null;
				TowerTests.Until(() => (tile = lineup.GetComponentsInChildren<BattleLineupCardControl>(true).FirstOrDefault(c => c.Cardvo?.Id == 8)) != null);
				UICamera.Click((GameObject)lineup.Find("Button_Mercenary"));
				UICamera.Click(tile.gameObject);
				EngineLoop.Tick(1f / 30f); // the tile takes a tap on its next frame
				Confirm();
				Assert.Equal(8, Request<C2035_CG_GANG_RENT_MERCENARY_1077>(sent).id);
				TowerTests.Until(() => Request<C2052_CG_EMBATTLE_UPDATE_8101>(sent).cardModelIdList.Any(c => c.id == 8));
			}
			finally
			{
				WindowStack.Instance.DestoryAll();
			}
		});
	}

	// The hall's chat feed and the war HUD's show the server's world chat lines.
	[Fact]
	public void ChatFeedShowsNewLines()
	{
		WarMap();
		Home(new[] { Member, War, Join }, server =>
		{
			var hud = OpenWar().transform.parent.GetComponentInChildren<GangWarMain>();
			TowerTests.Deliver(new C2010_GC_CHAT_PUSH { sendId = 7, sendName = "Bob", msgContent = "hello" });
			Assert.EndsWith("hello", Text(Shown<GangMainPanel>(WindowResId.GangMainPanel), "Chat/ChatView/Label"));
			Assert.EndsWith("hello", Text(hud, "ExceptClose/BottomLeft/Chat/Label"));
		});
	}

	// War: the war button asks for the war state; sign-up time opens the sign-up, a running war the guild joined opens the war.
	[Fact]
	public void WarButtonOpensSignUpOrWar()
	{
		Table("common", 2062003, new CommonData { id = 2062003, __val = "1" }); // guild war switched on
		var server = Serve(Member, "on 20621035 20621036 state=0");
		try
		{
			var main = OpenMain();
			Click(main, "ButtonWar");
			Shown<GangWarSignUp>(WindowResId.GangWarSignUpPanel);
			server = Restart(server, "on 20621035 20621036 state=2 isApply=1");
			Click(main, "ButtonWar");
			Assert.Equal(GangWarBattleState.WAR_START, Shown<GangWar>(WindowResId.GangWarPanel).BattleState);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.GangWarSignUpPanel));
		}
		finally
		{
			Done(server);
		}
	}

	// War sign-up: during the sign-up the guild that hasn't signed up sends its application; the reply shows it signed up.
	[Fact]
	public void GuildSignsUpForTheWar()
	{
		WarMap();
		Home(new[] { Member, "on 20621035 20621036 state=0", "on 20621001 20621002" }, server =>
		{
			var sent = Sent(server);
			ClickWar();
			var signUp = Shown<GangWarSignUp>(WindowResId.GangWarSignUpPanel);
			Assert.Equal(LS.Str("gang_war_BaoMing"), Text(signUp, "Label_State"));
			Click(signUp, "Button_Apply");
			Request<C2062_CG_APPLY_GANG_WAR_1001>(sent);
			TowerTests.Until(() => Text(signUp, "Label_State") == LS.Str("gang_war_YiBaoMing"));
			Assert.False(signUp.transform.Find("Button_Apply").gameObject.activeSelf);
		});
	}

	static GangWarMain OpenWarHud() => WindowStack.Instance.OpenWindow(WindowResId.GangWarPanel).GetComponentInChildren<GangWarMain>();

	// War: the server's pushes reach the HUD: the scores, the top-three rows (guild and player halves) and, in the last
	// minutes, a countdown that hides itself at the end.
	[Fact]
	public void WarHudShowsScoresRanksAndCountdown()
	{
		var server = Serve();
		try
		{
			var hud = OpenWarHud();
			TowerTests.Deliver(new C2062_GC_GANG_WAR_UPDATE_SECEN_INFO { gangScore = 40, score = 7 });
			Assert.Equal(LS.StrFormat("gang_war_WoDeJiFen", 7), Text(hud, "ExceptClose/TopLeft/spriteBg/Label_Wodejifen"));
			Assert.Equal(LS.StrFormat("gang_war_ZongJiFen", 40), Text(hud, "ExceptClose/TopLeft/spriteBg/Label_Gonghuijifen"));
			TowerTests.Deliver(new C2062_GC_GANG_WAR_PUSH_RANK { gangRankList = new[] { new gangRankList { name = "Us", score = 40 } },
				playerRankList = new[] { new playerRankList { name = "Me", score = 7 }, new playerRankList { name = "Bo", score = 3 } } });
			Transform rows = hud.transform.Find("ExceptClose/TopRight/GangWarRankPanel/ScrollView/ListContent");
			TowerTests.Until(() => Rows(rows, "Label_Rank").Length == 3 && Text(rows.GetChild(0), "Label_GangName") == "Us");
			Assert.False(rows.GetChild(1).Find("Label_GangName").gameObject.activeSelf);
			Assert.Equal("Bo", Text(rows.GetChild(1), "Label_PlayerName"));
			TowerTests.Deliver(new C2062_GC_GANG_WAR_END_TIME { remainTime = 2500 });
			Assert.True(hud.transform.Find("ExceptClose/TopCenter/lblTime").gameObject.activeSelf);
			TowerTests.Until(() => !hud.transform.Find("ExceptClose/TopCenter/lblTime").gameObject.activeSelf);
		}
		finally
		{
			Done(server);
		}
	}

	// War end: the countdown's end ends the war, and the map says so on a click.
	[Fact]
	public void WarCountdownEndsTheWar()
	{
		WarMap();
		Home(new[] { Member, War, Join, "on 20621005 20621056 remainTime=1500" }, server =>
		{
			var map = OpenWar();
			TowerTests.Until(() => Shown<GangWar>(WindowResId.GangWarPanel).BattleState == GangWarBattleState.WAR_END);
			UICamera.Click(map.transform.Find("Whole/Fuhuodian2").gameObject);
			Assert.Equal(LS.Str("gang_war_YiJieShu"), ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text);
		});
	}

	// War: the HUD's buttons zoom the map in and out and open the war rules and the war store.
	[Fact]
	public void WarHudOpensRulesAndStore()
	{
		var server = Serve();
		try
		{
			var hud = OpenWarHud();
			Transform whole = WindowStack.Instance.GetWindow(WindowResId.GangWarPanel).transform.Find("Map/Whole");
			Click(hud, "ExceptClose/BottomRight/BtnSprite_Fangda");
			Assert.Equal(Vector3.one, whole.localScale);
			Click(hud, "ExceptClose/BottomRight/BtnSprite_Suoxiao");
			Assert.Equal(Vector3.one * 0.5f, whole.localScale);
			Click(hud, "ExceptClose/BottomRight/BtnSprite_Help");
			Assert.Equal(5, Rows(Shown<GangHelpPanel>(WindowResId.GangHelpPanel).transform.Find("CustomGrid/table"), "LabelDesc").Length);
			Click(hud, "ExceptClose/TopRight/BtnSprite_Jiangbei");
			Shown<GangWarScore>(WindowResId.GangWarStorePanel);
		}
		finally
		{
			Done(server);
		}
	}

	// War: a pushed war state of war's end (with no countdown running) closes the war screen.
	[Fact]
	public void WarEndStateClosesTheWar()
	{
		var server = Serve();
		try
		{
			OpenWarHud();
			TowerTests.Deliver(new C2062_GC_GET_GANG_WAR_STATE { state = 3 });
			TowerTests.Until(() => WindowStack.Instance.GetWindow(WindowResId.GangWarPanel) == null);
		}
		finally
		{
			Done(server);
		}
	}

	const string BossInfo = "on 20781001 20781002 leftCount=3 gangBossList[0].bossId=1 gangBossList[0].state=1 gangBossList[0].level=7"
		+ " gangBossList[0].hp=5000 gangBossList[0].maxHp=10000";

	static GangBossPanel OpenBoss()
	{
		var table = (Dictionary<int, object>)DATA.GetItemsByFilename("gang_boss");
		table.Clear();
		for (int id = 1; id <= 2; id++)
			table[id] = new Gang_bossData { id = id, name = "Boss" + id, skills = "-" };
		GlobalData.GangBossDataMng = new GangBossDataManager();
		Click(OpenMain(), "ButtonBoss");
		var boss = Shown<GangBossPanel>(WindowResId.GangBossPanel);
		TowerTests.Until(() => Text(boss, "LabelBossLevel") == "Lv.7");
		return boss;
	}

	// Boss, from the guild screen: the boss button opens the boss screen, whose request's reply draws the live boss.
	[Fact]
	public void BossButtonOpensTheBossScreen()
	{
		var server = Serve(Member, BossInfo);
		try
		{
			Assert.Equal("50.00%", Text(OpenBoss(), "LabelSliderDesc"));
		}
		finally
		{
			Done(server);
		}
	}

	// Boss: the attack goes through the lineup screen, whose start sends the attack on the selected boss; a refused
	// attack asks for the boss info again.
	[Fact]
	public void AttackingABossGoesThroughTheLineup()
	{
		LineupTests.Session(new[] { Member, BossInfo, "on 20528100 20528102 strategosModelId=301 cardModelIdList[0].cardModelId=7101",
			"on 20781007 20781008 status=1" }, server =>
		{
			var sent = Sent(server);
			GlobalData.GangDataMng = new GangDataManager();
			try
			{
				Click(OpenBoss(), "BottomCenter/ButtonEnter");
				var lineup = Shown<BattleLineupPanel>(WindowResId.BattleLineupPanel);
				Assert.Equal(BattleType.GANG_BOSS, GameCommonValue.Battle);
				TowerTests.Until(() => LineupTests.Shows(LineupTests.Slot(lineup, 0), 7101));
				UICamera.Click((GameObject)lineup.Find("Button_Enter"));
				Assert.Equal(1, Request<C2078_CG_ATTACK_GANG_BOSS_1007>(sent).bossId);
				TowerTests.Until(() => { lock (sent) return sent.Count(f => System.BitConverter.ToInt16(f, 0) == 2078 && System.BitConverter.ToInt16(f, 2) == 1001) == 2; });
			}
			finally
			{
				WindowStack.Instance.DestoryAll();
			}
		});
	}

	// Boss check: with no attempts left the attack is refused on the client and the lineup stays shut.
	[Fact]
	public void NoAttemptLeftRefusesTheBossAttack()
	{
		var server = Serve(Member, BossInfo.Replace("leftCount=3", "leftCount=0"));
		try
		{
			Click(OpenBoss(), "BottomCenter/ButtonEnter");
			Assert.Equal(ErrorInfo.GetInfo(ProtoErrorCode.CAN_NOT_FIGHT_COUNT), ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.BattleLineupPanel));
		}
		finally
		{
			Done(server);
		}
	}

	// Boss: a dead boss's reward box sends the claim; the reply marks it claimed and its card shows the kill layer.
	[Fact]
	public void ClaimingADeadBossReward()
	{
		var server = Serve(Member, BossInfo + " gangBossList[1].bossId=2 gangBossList[1].state=2", "on 20781005 20781006 bossId=2");
		var sent = Sent(server);
		try
		{
			Transform card = OpenBoss().transform.Find("ScrollView/Grid").GetChild(1);
			Assert.True(card.Find("RewardBox").gameObject.activeSelf);
			Click(card, "RewardBox");
			Assert.Equal(2, Request<C2078_CG_GET_GANG_BOSS_REWARD_1005>(sent).bossId);
			TowerTests.Until(() => card.Find("KillLayer").gameObject.activeSelf);
			Assert.False(card.Find("RewardBox").gameObject.activeSelf);
		}
		finally
		{
			Done(server);
		}
	}

	// Boss: the ranking screen asks for the damage ranks: a row for each, and the player's own rank in its own row.
	[Fact]
	public void DamageRankingListsTheRanksAndTheOwn()
	{
		var server = Serve(Member, BossInfo, "on 20781003 20781004 gangBossRankList[0].playerId=2 gangBossRankList[0].name=Bo gangBossRankList[0].rank=1"
			+ " gangBossRankList[1].playerId=1 gangBossRankList[1].name=Me gangBossRankList[1].rank=4 gangBossRankList[1].harmValue=300");
		try
		{
			Click(OpenBoss(), "BottomRight/ButtonRank");
			var ranks = Shown<GangBossRankPanel>(WindowResId.GangBossRankPanel);
			TowerTests.Until(() => Rows(ranks.transform.Find("ScrollViewContent"), "PlayerName").SequenceEqual(new[] { "Bo", "Me" }));
			Transform own = ranks.transform.Cast<Transform>().Single(t => t.gameObject.activeSelf && t.GetComponent<GangBossRankItem>() != null);
			Assert.Equal(("4", "300"), (Text(own, "Rank"), Text(own, "HitCount")));
		}
		finally
		{
			Done(server);
		}
	}

	// War: the HUD's trophy opens the rankings, which ask for the war's guild and player ranks and list them; the
	// history button asks for the last war's.
	[Fact]
	public void WarRankingsAreListed()
	{
		WarMap();
		Home(new[] { Member, War, Join, "on 20621015 20621016 gangRankList[0].rank=1 gangRankList[0].gangName=Us gangRankList[0].score=40",
			"on 20621013 20621014 playerRankList[0].rank=1 playerRankList[0].playerName=Me playerRankList[0].score=7"
			+ " playerRankList[1].rank=2 playerRankList[1].playerName=Bo playerRankList[1].score=3",
			"on 20621047 20621048 gangRankList[0].rank=1 gangRankList[0].gangName=Old gangRankList[0].score=90", "on 20621049 20621050" }, server =>
		{
			var sent = Sent(server);
			OpenWar();
			Click(WindowStack.Instance.GetWindow(WindowResId.GangWarPanel), "Main/ExceptClose/TopRight/BtnSprite_Jiangbei");
			var ranks = Shown<GangWarScore>(WindowResId.GangWarStorePanel);
			Transform gangs = ranks.transform.Find("Grid_Gang"), players = ranks.transform.Find("Grid_Player");
			TowerTests.Until(() => Rows(gangs, "Label_Name").SequenceEqual(new[] { "Us" }) && Rows(players, "Label_Name").SequenceEqual(new[] { "Me", "Bo" }));
			Assert.Equal(new[] { "7", "3" }, Rows(players, "Label_Score"));
			Click(ranks, "Button_History");
			Request<C2062_CG_GANG_WAR_GET_HIS_PLAYER_RANK_1049>(sent);
			TowerTests.Until(() => Rows(gangs, "Label_Name").SequenceEqual(new[] { "Old" }) && Rows(players, "Label_Name").Length == 0);
		});
	}

	// The panel of point 1: the figure walks there from its camp and a second click opens it.
	static GangWarPointPanel OpenPoint()
	{
		var map = OpenWar();
		WalkTo(map, 1);
		UICamera.Click(map.PointList[0].gameObject);
		return Shown<GangWarPointPanel>(WindowResId.GangWarPointPanel);
	}

	const string PointInfo = "on 20621019 20621020 memberList[0].playerId=42 memberList[0].playerName=Hero memberList[0].level=30"
		+ " enemyList[0].playerId=0";

	// War: on the point it stands on the player opens its panel, which shows the point, its progress and the players
	// there (rebels on the enemy side); the attack starts a fight and the panel shows the matching until the server's state
	// push for the player sends him into the war.
	[Fact]
	public void PointPanelAttacksThePoint()
	{
		WarMap();
		Home(new[] { Member, War, Join, PointInfo, "on 20621021 20621022 progress=2 maxProgress=5", "on 20621011 20621012",
			"on 20621011 20621044 playerId=42 state=2" }, server =>
		{
			var sent = Sent(server);
			var point = OpenPoint();
			Assert.Equal("p2", Text(point, "Label_Name"));
			TowerTests.Until(() => Text(point, "Label_Progress") == "2/5" && Rows(point.transform.Find("Grid_My"), "whole/Label_WJMZ").SequenceEqual(new[] { "Hero" }));
			Assert.True(point.transform.Find("Grid_Enemy").GetChild(0).Find("robort").gameObject.activeSelf);
			Click(point, "Button_Attack");
			Request<C2062_CG_GANG_WAR_START_FIGHT_1011>(sent);
			TowerTests.Until(() => GlobalData.GangDataMng.isGoToGangWar);
			Assert.True(point.transform.Find("Label_Matching").gameObject.activeSelf);
			Assert.False(point.transform.Find("Button_Attack").gameObject.activeSelf);
			Assert.Equal("icon-zhandouzhong", point.transform.Find("Grid_My").GetChild(0).Find("whole/Sprite_State").GetComponent<UISprite>().spriteName);
		});
	}

	// War: the leader's command pushed to the guild goes from the war screen to its HUD, which scrolls it, and lights
	// its point on the map.
	[Fact]
	public void LeaderCommandPushScrollsOnTheHudAndLightsThePoint()
	{
		var table = (Dictionary<int, object>)DATA.GetItemsByFilename("gang_war_point");
		table.Clear();
		for (int id = 0; id < 7; id++)
			table[id] = new Gang_war_pointData { id = id, linkPoints = "", name = "p" + id };
		var server = Serve();
		try
		{
			var map = WindowStack.Instance.OpenWindow(WindowResId.GangWarPanel).GetComponentInChildren<GangWarMap>();
			map.SetListData(null);
			TowerTests.Deliver(new C2062_GC_GANG_WAR_PUSH_LEADER_CMD { command = 1, point = 2 });
			Assert.Equal(string.Format(LS.Str("gang_war13"), GlobalData.GangDataMng.GetGangInfo().Name, "p3") + "$1",
				((UILabel)ApplicationGlobal.tooltip.Find("ChatScroll")).text);
			Assert.Equal(new[] { false, true, false }, map.PointList.Take(3).Select(p => p.transform.Find("NoticeEffect").gameObject.activeSelf));
		}
		finally
		{
			Done(server);
		}
	}

	// War: on a point's panel the leader sends his command on it (0 on a point his guild doesn't hold); the reply closes
	// the panel.
	[Fact]
	public void LeaderCommandIsSent()
	{
		WarMap();
		Home(new[] { Member, War, Join, PointInfo, "on 20621051 20621052" }, server =>
		{
			var sent = Sent(server);
			var point = OpenPoint();
			Click(point, "Button_Command");
			var request = Request<C2062_CG_GANG_WAR_LEADER_COMMAND_1051>(sent);
			Assert.Equal((0, 1), (request.command, request.point));
			TowerTests.Until(() => WindowStack.Instance.GetWindow(WindowResId.GangWarPointPanel) == null);
		});
	}
}

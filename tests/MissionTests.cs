/*
 * Tests for missions, the noob week event, online rewards, the guide book, the achievement tip,
 * grow missions, the new-player guide, battle result screens and the naming dialogue. The small
 * helpers write rows straight into the static DATA tables by file name, replacing any row with the
 * same id, and build server messages in memory. Each test then drives the game in one of three
 * ways: it hands the messages to a model or manager directly, feeds a frame into NetService with
 * Deliver, or runs a scripted GameServer with Serve or GameSession so that replies come back
 * through the real network path. Views points Resources at the views folder and builds the UI Root
 * once, so it must run before any window is opened. The tables, GlobalData, singletons such as
 * OnLineRewardManage and NetService are shared by every test, so each test sets or resets what it
 * reads first.
 */
using System.Collections.Generic;
using System.IO;
using Net.Package;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

/// <summary>
/// The tests in this collection run one at a time, which these tests need because each one writes
/// to the shared tables, singletons and the network service.
/// </summary>
[Collection("Engine")]
[RestoresTables]
public class MissionTests
{
	/// <summary>
	/// Writes a task row that has only an id and a type. The mission messages carry only ids and
	/// states, so the type that the managers group missions by comes from this row, and it must be
	/// written before the message is read.
	/// </summary>
	static void Task(int id, int type)
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("task"))[id] = new TaskData { id = id, taskType = type };
	}

	/// <summary>
	/// Puts any row into the named table under its id and overwrites an earlier row with that id;
	/// the cast assumes that every table is a Dictionary&lt;int, object&gt;.
	/// </summary>
	static void Row(string table, int id, object row)
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename(table))[id] = row;
	}

	/// <summary>
	/// Every mission gets exactly one progress entry with a maximum of 5, so cur = 5 is complete
	/// progress and the default 0 is none.
	/// </summary>
	static listMission Mission(int id, byte state, int cur = 0)
	{
		return new listMission { missionId = id, missionState = state, missionProgressList = new[] { new listMissionProgress { curProgress = cur, maxProgress = 5 } } };
	}

	// Mission lists: the main mission is the unfinished main one; daily ones are kept by state.
	[Fact]
	public void MissionListGivesTheMainMissionAndTheDailyStates()
	{
		Task(910001, GcMissionVo.MissionType_MAIN);
		Task(910002, GcMissionVo.MissionType_MAIN);
		Task(920001, GcMissionVo.MissionType_DAILY);
		Task(920002, GcMissionVo.MissionType_DAILY);
		// Main 910001 is finished and main 910002 waits for submission; daily 920001 waits at 5/5
		// and daily 920002 is accepted at 2/5; 920009 is listed only as finished.
		var info = new C2013_GC_GET_MISSIONS
		{
			missionList = new[] { Mission(910001, GcMissionVo.MissionState_FINISH), Mission(910002, GcMissionVo.MissionState_WAIT_SUBMIT), Mission(920001, GcMissionVo.MissionState_WAIT_SUBMIT, 5), Mission(920002, GcMissionVo.MissionState_ACCEPT, 2) },
			finishMissionList = new[] { new listFinishMission { missionId = 920009 } },
		};
		var vo = new GcMissionVo();
		vo.InitData(info);
		var missions = new MissionDataManager { GCMissionVo = vo };
		// GetMainMission passes over the finished 910001 and returns 910002; the pushed-up main
		// mission is that same mission in its waiting state.
		Assert.Equal(910002, missions.GetMainMission().id);
		Assert.Equal(GcMissionVo.MissionState_WAIT_SUBMIT, missions.GetPushUpMainMission().missionState);
		// Of the two daily missions, only 920002 is in the accepted state.
		Assert.Single(vo.GetMissionByTypeState(GcMissionVo.MissionType_DAILY, GcMissionVo.MissionState_ACCEPT));
		// No grow mission is finished, so the answer is false; once 920001 is added as finished,
		// the daily type counts as finished.
		Assert.False(vo.FinishedMissionType(GcMissionVo.MissionType_GROW));
		vo.AddFinishMissionById(920001);
		Assert.True(vo.FinishedMissionType(GcMissionVo.MissionType_DAILY));

		// The daily manager reads the same message but keeps only the two daily ids, in list
		// order. 920001 at 5/5 and waiting becomes CAN_COMMIT, and 920002 keeps its progress of 2.
		var daily = new DailyMissionManager();
		daily.Update(info);
		Assert.Equal(new[] { 920001, 920002 }, daily.DicDailyMissions.Keys);
		Assert.Equal(DailyMissionState.CAN_COMMIT, daily.DicDailyMissions[920001].State);
		Assert.Equal(2, daily.DicDailyMissions[920002].ProgressNum);
		daily.Remove(920001);
		Assert.Single(daily.DicDailyMissions);
	}

	[Fact]
	public void NoMainMissionWithoutAListOrWhenAllAreFinished()
	{
		// A manager with no mission data gives null instead of throwing; the same holds when the
		// only main mission is finished.
		Assert.Null(new MissionDataManager().GetMainMission());
		Task(910003, GcMissionVo.MissionType_MAIN);
		var vo = new GcMissionVo();
		vo.InitData(new C2013_GC_GET_MISSIONS { missionList = new[] { Mission(910003, GcMissionVo.MissionState_FINISH) } });
		Assert.Null(new MissionDataManager { GCMissionVo = vo }.GetMainMission());
	}

	/// <summary>
	/// Writes a day-2, type-1 task row whose small type is id / 10 and whose priority is id % 10.
	/// For example, 9912 gets small type 991 and priority 2. The returned entry has no targets.
	/// </summary>
	static listWeekTasks WeekTask(int id, TaskStateType state)
	{
		var rows = (Dictionary<int, object>)DATA.GetItemsByFilename("noob_week_day_task");
		rows[id] = new Noob_week_day_taskData { id = id, dayIndex = 2, type = 1, smalltype = id / 10, priority = id % 10 };
		return new listWeekTasks { taskId = id, state = (byte)state, targetsList = new listTargets[0] };
	}

	// Noob week day tasks: each small type shows its first unclaimed task by priority,
	// claimable first; the shop tab (9) is added when the day has goods; a submitted task gives way to the next.
	[Fact]
	public void NoobWeekDayShowsOneTaskForEachSmallTypeClaimableFirst()
	{
		var week = GlobalData.Initialized(new NoobWeekManager());
		// Three small types: 991 holds 9911 (received), 9912 (undone) and 9913 (done); 992 holds
		// 9921 (done); 993 holds only 9931 (received).
		week.SetDayTasksData(new C2075_GC_NOOB_WEEK_DAY_INFO
		{
			dayIndex = 2,
			dayTasksList = new[] { new listDayTasks { typeId = 1, weekTasksList = new[] {
				WeekTask(9911, TaskStateType.Received), WeekTask(9912, TaskStateType.UnDone), WeekTask(9913, TaskStateType.Done),
				WeekTask(9921, TaskStateType.Done), WeekTask(9931, TaskStateType.Received) } } },
			dayGoodsList = new[] { new listDayGoods { goodId = 5, state = 1 } },
		});
		// Type 1 comes from the tasks, and tab 9 is added because the day has one good.
		Assert.Equal(new[] { 1, 9 }, week.tabType);
		var shown = week.GetCurDayTask((TaskType)1);
		// 993 has nothing unclaimed, so it shows nothing. 991 shows 9912, its lowest-priority task
		// that is not yet received. 992 shows 9921, which is done and therefore claimable, so it
		// comes first.
		Assert.Equal(new[] { 9921, 9912 }, shown.ConvertAll(t => ((NoobWeekTaskVo)t).id));
		// 9941 is moved to day 3, which is not the current day 2, so updating it returns null.
		WeekTask(9941, TaskStateType.Done);
		((Noob_week_day_taskData)DATA.GetItemInFileById("noob_week_day_task", 9941)).dayIndex = 3;
		Assert.Null(week.UpdateTaskData(9941));
		// Updating 9912 returns its day-2 row, and its small type then shows 9913. The list is
		// sorted because only its contents are checked, not its order.
		Assert.Equal(2, week.UpdateTaskData(9912).dayIndex);
		var next = week.GetCurDayTask((TaskType)1).ConvertAll(t => ((NoobWeekTaskVo)t).id);
		next.Sort();
		Assert.Equal(new[] { 9913, 9921 }, next);
		// A type that has no tasks on the day is not a key in the lookup, so the lookup throws
		// instead of returning an empty list.
		Assert.Throws<KeyNotFoundException>(() => week.GetCurDayTask((TaskType)4));
	}

	// Online reward: rows sort claimable, pending, claimed; a claim marks its row claimed.
	[Fact]
	public void OnlineRewardsSortByStateAndAClaimMovesTheRowLast()
	{
		// Clearing the singleton field makes GetInstance build a new manager, so rows from earlier
		// tests do not carry over.
		OnLineRewardManage.g_Instance = null;
		var rewards = OnLineRewardManage.GetInstance();
		int heard = 0;
		Callback refresh = () => heard++;
		Messenger.AddListener(OnLineRewardManage.ONLINERWARD_GETRWARD, refresh);
		try
		{
			// States 1, 0 and 2 sort in that order (claimable, pending, claimed), which gives 3,
			// 4, 2, 1; the two claimable rows keep their list order.
			rewards.SetRwardData(new C2073_GC_DAILY_ONLINE_TASK_INFO { listRewards = new[] {
				new listOnlineRewards { rewardId = 1, rewardState = 2 }, new listOnlineRewards { rewardId = 2, rewardState = 0 },
				new listOnlineRewards { rewardId = 3, rewardState = 1 }, new listOnlineRewards { rewardId = 4, rewardState = 1 } } });
			Assert.Equal(new[] { 3, 4, 2, 1 }, rewards.m_listOnLineRewardVo.ConvertAll(v => v.RwardId));
			// Claiming 3 moves it behind the claimed row 1. The count of 2 is one broadcast for
			// the list and one for the claim.
			rewards.SetSelectRwardData(new C2073_GC_DAILY_ONLINE_RECEIVE_REWARD { rewardId = 3 });
			Assert.Equal(new[] { 4, 2, 1, 3 }, rewards.m_listOnLineRewardVo.ConvertAll(v => v.RwardId));
			Assert.Equal(2, heard);
		}
		finally
		{
			// The listener is removed even on failure, so later tests' broadcasts do not reach
			// this closure.
			Messenger.RemoveListener(OnLineRewardManage.ONLINERWARD_GETRWARD, refresh);
		}
	}

	// The countdown goes down a second each second and stops at zero.
	[Fact]
	public void OnlineCountdownStopsAtZero()
	{
		OnLineRewardManage.g_Instance = null;
		var times = new List<long>();
		Callback<long> tick = t => times.Add(t);
		Messenger.AddListener(OnLineRewardManage.ONLINERWARD_CHANGETIME, tick);
		try
		{
			// 2000 is counted down by 1000 for each second. The 40 ticks of 0.1 s cover 4 s, yet
			// only 1000 (at 1 s) and 0 (at 2 s) are heard, because the countdown stops at zero.
			OnLineRewardManage.GetInstance().SetLastTime(2000);
			for (int i = 0; i < 40; i++) EngineLoop.Tick(0.1f);
			Assert.Equal(new long[] { 1000, 0 }, times);
		}
		finally
		{
			Messenger.RemoveListener(OnLineRewardManage.ONLINERWARD_CHANGETIME, tick);
		}
	}
	/// <summary>
	/// CallerFilePath fills in this source file's path at compile time, so the views folder is
	/// found next to the tests folder whatever the working directory is.
	/// </summary>
	static void Views([CallerFilePath] string file = "")
	{
		Resources.folder = Path.Combine(Path.GetDirectoryName(file), "..", "views");
		// A Unity object tests false when it is null or destroyed, so the root is built only once
		// per run.
		if (!ApplicationGlobal.UIRoot)
		{
			// Instantiate adds "(Clone)" to the name, and the name is set back because later
			// lookups use paths that start with "UI Root".
			UnityEngine.Object.Instantiate(Resources.Load("Start/UI Root")).name = "UI Root";
			ApplicationGlobal.Initialize();
		}
	}

	/// <summary>
	/// The description is the title followed by "?", and every row has a go button; the function id
	/// is stored in the table's fonction_id field.
	/// </summary>
	static void Raider(int id, int tab, int sub, string title, int function = 0)
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("novice_raiders"))[id] = new Novice_raidersData { id = id, tab = tab, sub_tab = sub, title = title, desc = title + "?", button = 1, fonction_id = function };
	}

	/// <summary>
	/// Reads the LabelTitle text of each direct child row, in child order.
	/// </summary>
	static string[] Titles(Transform list)
	{
		var titles = new List<string>();
		foreach (Transform row in list) titles.Add(row.Find("LabelTitle").GetComponent<UILabel>().text);
		return titles.ToArray();
	}

	// The guide book opens on its Q&A tab; a tab and a sub-tab show their resource rows, whose go button
	// goes to the module through the item sources' switch (function 14, the suite, opens with the popup sound).
	[Fact]
	public void GuideBookShowsTabsAndTheirRowsAndAsksForAModule()
	{
		Views();
		((Dictionary<int, object>)DATA.GetItemsByFilename("novice_raiders")).Clear();
		// Tab 1 holds Q1 and Q2 with no sub-tab. Tab 2 holds Gold under sub-tab 1 and Cards under
		// sub-tab 2, and Cards carries function 14.
		Raider(1, 1, 0, "Q1");
		Raider(2, 1, 0, "Q2");
		Raider(3, 2, 1, "Gold");
		Raider(4, 2, 2, "Cards", 14);
		var panel = (NoviceRaidersPanel)WindowStack.Instance.OpenWindow(WindowResId.NoviceRaidersPanel);
		Transform tabs = panel.transform.Find("TabScrollView"), content = panel.transform.Find("ContentScrollView/ListContent");
		try
		{
			// The panel opens on tab 1, and the sub-tabs of tab 2 stay hidden until that tab is
			// clicked.
			Assert.Equal(new[] { "Q1", "Q2" }, Titles(content));
			Assert.False(tabs.Find("2/SubTab/2_1").gameObject.activeSelf);
			UICamera.Click(tabs.Find("2").gameObject);
			EngineLoop.Tick(0.02f);
			Assert.True(tabs.Find("2/SubTab/2_2").gameObject.activeSelf);
			// Clicking tab 2 shows its sub-tabs and lists the rows of its first sub-tab.
			Assert.Equal(new[] { "Gold" }, Titles(content));
			UICamera.Click(tabs.Find("2/SubTab/2_2").gameObject);
			EngineLoop.Tick(0.02f);
			Assert.Equal(new[] { "Cards" }, Titles(content));
			// Clearing lastAudio means the next assertion sees only the sound played by the Go
			// click.
			AudioPlayer.instance.lastAudio = null;
			UICamera.Click(content.GetChild(0).Find("Go").gameObject);
			Assert.Equal(AudioEnum.Audio_Popup_Window, AudioPlayer.instance.lastAudio);
		}
		finally
		{
			panel.Close();
		}
	}
	/// <summary>
	/// NetService.Deliver gets the frame that WriteFrame produced, minus its first four bytes. The
	/// tests assert right after this call, so they expect the handler to run inside it.
	/// </summary>
	static void Deliver(ProtocolBase msg)
	{
		var s = new MemoryStream();
		NetService.WriteFrame(s, msg);
		NetService.Deliver(s.ToArray()[4..]);
	}

	// Runs the stand-in server on a script, sends through the game's code and takes its replies until done.
	static void Serve(string[] script, System.Action send, System.Func<bool> done)
	{
		// The server's port is read only after Start, and the client connects to it on localhost.
		var server = new GameServer(0, script);
		server.Start();
		NetService.Server = "localhost:" + server.Port;
		NetService.Connect();
		try
		{
			send();
			// Dispatch is pumped every 5 ms until done is true or 5 s have passed. A timeout
			// returns without failing, so it is the assertions after the call that catch a missing
			// reply.
			var clock = System.Diagnostics.Stopwatch.StartNew();
			while (!done() && clock.ElapsedMilliseconds < 5000)
			{
				NetService.Dispatch();
				System.Threading.Thread.Sleep(5);
			}
		}
		finally
		{
			// The client is disconnected and the server stopped even when send or done throws.
			GameSession.Disconnect();
			server.Stop();
		}
	}

	// The reward list is fetched from the server; a claim reply marks its row claimed, a
	// refused one shows its error and leaves the row.
	[Fact]
	public void OnlineRewardListComesFromTheServerAndAClaimMarksItsRow()
	{
		Views();
		OnLineRewardManage.g_Instance = null;
		ActivityModel.Instance.Init();
		var rows = OnLineRewardManage.GetInstance();
		Serve(new[] { "on 20731007 20731008 listRewards[0].rewardId=1 listRewards[0].rewardState=0 listRewards[1].rewardId=2 listRewards[1].rewardState=1" },
			ActivityModel.Instance.CG_DAILY_ONLINE_TASK_INFO, () => rows.m_listOnLineRewardVo.Count == 2);
		// Reward 2 (state 1, claimable) sorts ahead of reward 1 (state 0).
		Assert.Equal(new[] { 2, 1 }, rows.m_listOnLineRewardVo.ConvertAll(v => v.RwardId));
		// A non-zero status shows that status's error text and leaves row 2 first with state 1.
		Deliver(new C2073_GC_DAILY_ONLINE_RECEIVE_REWARD { status = 1, rewardId = 2 });
		Assert.Equal(ErrorInfo.GetInfo(1), ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text);
		Assert.Equal(1, rows.m_listOnLineRewardVo[0].State);
		// A reply with no status marks row 2 as claimed (state 2) and moves it behind row 1.
		Deliver(new C2073_GC_DAILY_ONLINE_RECEIVE_REWARD { rewardId = 2 });
		Assert.Equal(new[] { 1, 2 }, rows.m_listOnLineRewardVo.ConvertAll(v => v.RwardId));
		Assert.Equal(2, rows.m_listOnLineRewardVo[1].State);
	}

	// On the screen, the window lists each reward's minutes and state; claiming the claimable row
	// goes to the server and its reply turns the row's button into the claimed stamp.
	[Fact]
	public void OnlineRewardWindowListsRowsAndAClaimStampsTheRow()
	{
		Views();
		((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[501] = new ItemData { id = 501, quality = 2 };
		((Dictionary<int, object>)DATA.GetItemsByFilename("new_output"))[990012] = new New_outputData { id = 990012, output_item = "501:1:3:3" };
		var tasks = (Dictionary<int, object>)DATA.GetItemsByFilename("daily_online_task");
		// Online times are in seconds: 1800 and 3600.
		tasks[1] = new Daily_online_taskData { id = 1, outputId = 990012, onlineTime = 1800 };
		tasks[2] = new Daily_online_taskData { id = 2, outputId = 990012, onlineTime = 3600 };
		// This runs after the output row is written, so the reward rows can find it.
		GlobalData.OutputDataMng.InitData();
		OnLineRewardManage.g_Instance = null;
		ActivityModel.Instance.Init();
		// The list arrives before the window opens, so the window is built from it.
		Deliver(new C2073_GC_DAILY_ONLINE_TASK_INFO { listRewards = new[] { new listOnlineRewards { rewardId = 1, rewardState = 0 }, new listOnlineRewards { rewardId = 2, rewardState = 1 } } });
		var panel = WindowStack.Instance.OpenWindow(WindowResId.OnLineRwardPanel);
		try
		{
			Transform first = panel.transform.Find("go_table").GetChild(0), second = panel.transform.Find("go_table").GetChild(1);
			// The claimable reward 2 is the first row, and its 3600 s shows as 60 minutes; the
			// pending row's button has its collider turned off.
			Assert.EndsWith(string.Format(LS.Str("zaixianjiangli_05"), "60"), first.Find("lbl_onLineTime").GetComponent<UILabel>().text);
			Assert.False(second.Find("btn_getReward").GetComponent<BoxCollider>().enabled);
			Assert.Equal("3", first.Find("go_table").GetChild(1).Find("CommonItem/Label_Num").GetComponent<UILabel>().text);
			// Clicking the first row claims reward 2. The wait ends when reward 1 is first in the
			// list, because the claimed reward moves last. After that, the second row on screen is
			// reward 2 with its stamp.
			Serve(new[] { "on 20731003 20731004 rewardId=2" }, () => UICamera.Click(first.Find("btn_getReward").gameObject),
				() => OnLineRewardManage.GetInstance().m_listOnLineRewardVo[0].RwardId == 1);
			Assert.True(second.Find("spr_haveGet").gameObject.activeSelf);
			Assert.False(second.Find("btn_getReward").gameObject.activeSelf);
		}
		finally
		{
			panel.Close();
		}
	}

	// Opening the event asks for its base info and marks; the chests, the day's tabs with their red
	// points and the day's task rows with their rewards follow from the replies.
	[Fact]
	public void NoobWeekOpensWithChestsTabsTasksAndRedPoints()
	{
		Views();
		((Dictionary<int, object>)DATA.GetItemsByFilename("item"))[501] = new ItemData { id = 501, icon = 7 };
		((Dictionary<int, object>)DATA.GetItemsByFilename("new_output"))[990012] = new New_outputData { id = 990012, output_item = "501:1:3:3" };
		GlobalData.OutputDataMng.InitData();
		var chests = (Dictionary<int, object>)DATA.GetItemsByFilename("noob_week_week_tasks");
		chests.Clear();
		// Clearing the chest table leaves only chest 1, which counts up to 3 tasks.
		chests[1] = new Noob_week_week_tasksData { id = 1, TaskNum = 3, rewardOutputId = 990012 };
		((Dictionary<int, object>)DATA.GetItemsByFilename("noob_week_day_task"))[9951] = new Noob_week_day_taskData { id = 9951, dayIndex = 1, type = 1, smalltype = 995, rewardOutputId = 990012 };
		((Dictionary<int, object>)DATA.GetItemsByFilename("noob_week_day_task"))[9961] = new Noob_week_day_taskData { id = 9961, dayIndex = 1, type = 2, smalltype = 996, name = "Win", rewardOutputId = 990012 };
		GlobalData.NoobWeekManager = GlobalData.Initialized(new NoobWeekManager());
		NoobWeekController.Instance.Init();
		WindowBase panel = null;
		Transform rows = null;
		// The replies answer, in turn, the base info (dayIndex 1, chest 1 at 1/3), the marks (day
		// 1, type 1) and the day's tasks (9951 on tab 1, 9961 on tab 2).
		Serve(new[] {
			"on 20751001 20751002 dayIndex=1 submitEndTime=99999999999999 weekTasksList[0].taskId=1 weekTasksList[0].state=2 weekTasksList[0].targetsList[0].curValue=1 weekTasksList[0].targetsList[0].maxValue=3",
			"on 20751007 20751008 tagMarkList[0].dayTag=1 tagMarkList[0].typeMarkList[0].typeId=1",
			"on 20751003 20751004 dayIndex=1 dayTasksList[0].typeId=1 dayTasksList[0].weekTasksList[0].taskId=9951 dayTasksList[0].weekTasksList[0].state=2 dayTasksList[1].typeId=2 dayTasksList[1].weekTasksList[0].taskId=9961 dayTasksList[1].weekTasksList[0].state=1" },
			() => { panel = WindowStack.Instance.OpenWindow(WindowResId.NoobWeekPanel); rows = panel.transform.Find("ScrollViewContent"); },
			() => rows.childCount > 0 && GlobalData.NoobWeekManager.noobWeekMarkVo.listTagMark.Count > 0);
		try
		{
			EngineLoop.Tick(0.02f);
			Assert.True(panel.transform.Find("Treasures/1/SpriteLight").gameObject.activeSelf);
			Assert.True(panel.transform.Find("Tabs/1/SpriteHint").gameObject.activeSelf);
			Assert.True(panel.transform.Find("Day1/SpriteHint").gameObject.activeSelf);
			// The first row's reward shows the count of 3 from output row 990012.
			Assert.Equal("3", rows.GetChild(0).Find("Goods/OutputContainer").GetChild(0).Find("Label_Num").GetComponent<UILabel>().text);
			// Another tab shows its own tasks.
			UICamera.Click(panel.transform.Find("Tabs/2").gameObject);
			EngineLoop.Tick(0.02f);
			Assert.Equal("Win", rows.GetChild(0).Find("LabelName").GetComponent<UILabel>().text);
			UICamera.Click(panel.transform.Find("Tabs/1").gameObject);
			EngineLoop.Tick(0.02f);
			// The row's button submits the task; the reply takes it off the day's list.
			GameObject done = panel.transform.Find("LabelTipsDone").gameObject;
			Assert.False(done.activeSelf);
			// 9951 was the only task on tab 1, so once it is submitted, the day's "done" label
			// shows.
			Serve(new[] { "on 20751009 20751010 taskId=9951" }, () => UICamera.Click(rows.GetChild(0).Find("Btn").gameObject), () => done.activeSelf);
			Assert.True(done.activeSelf);
		}
		finally
		{
			panel.Close();
		}
	}

	// The achievement tip shows the task's name and text and hides itself after 2 s.
	[Fact]
	public void AchievementTipShowsTheTaskAndHidesAfterTwoSeconds()
	{
		Views();
		Task(910014, GcMissionVo.MissionType_GROW);
		var task = (TaskData)DATA.GetItemInFileById("task", 910014);
		task.name = "Hero";
		task.info = "Won ten fights";
		var go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/Tooltip/AchievementCompleteTooltip"));
		var tip = ScriptManager.Instance.WrapperScriptBehaviour<AchievementCompleteTooltip>(go);
		tip.Initialize();
		// The tip stays hidden until it is given a task.
		Assert.False(go.activeSelf);
		tip.SetData(910014);
		Assert.Equal("Hero", go.transform.Find("Label_Title").GetComponent<UILabel>().text);
		Assert.True(go.activeSelf);
		// 15 ticks of 0.1 s make 1.5 s and the tip is still shown; 6 more make 2.1 s and it is
		// hidden.
		for (int i = 0; i < 15; i++) EngineLoop.Tick(0.1f);
		Assert.True(go.activeSelf);
		for (int i = 0; i < 6; i++) EngineLoop.Tick(0.1f);
		Assert.False(go.activeSelf);
		UnityEngine.Object.Destroy(go);
	}

	// The mission list comes from the server; the main mission waiting there is submitted by
	// itself, and the main mission the server adds next becomes the current one.
	[Fact]
	public void MissionsLoadAndTheWaitingMainMissionIsSubmitted()
	{
		Views();
		Task(910011, GcMissionVo.MissionType_MAIN);
		Task(910012, GcMissionVo.MissionType_MAIN);
		MissionModel.Instance.Init();
		// Clearing the mission data means the wait sees only what the server sends.
		GlobalData.MissionDataMng.GCMissionVo = null;
		// The list reply carries 910011 as the waiting main mission. The submit request is
		// answered both by its reply and by an add message that brings 910012 as accepted.
		Serve(new[] {
			"on 20131001 20131002 missionList[0].missionId=910011 missionList[0].missionState=2",
			"on 20131003 20131004 missionId=910011",
			"on 20131003 20131008 missionAddList[0].missionId=910012 missionAddList[0].missionState=1" },
			MissionModel.Instance.CG_GET_MISSIONS, () => GlobalData.MissionDataMng.GetMainMission()?.id == 910012);
		Assert.Equal(910012, GlobalData.MissionDataMng.GetMainMission().id);
		// The submitted mission stays in the data, marked as finished.
		Assert.Equal(GcMissionVo.MissionState_FINISH, GlobalData.MissionDataMng.GCMissionVo.GetMissionById(910011).missionState);
	}

	// The movie dialogue shows its lines one click at a time; after the last one it acknowledges the
	// talk of the accepted main mission and closes on the server's reply.
	[Fact]
	public void MovieDialogueAdvancesByClicksAndAcknowledgesTheTalk()
	{
		Views();
		Task(910013, GcMissionVo.MissionType_MAIN);
		((TaskData)DATA.GetItemInFileById("task", 910013)).talkId = 77;
		var vo = new GcMissionVo();
		vo.InitData(new C2013_GC_GET_MISSIONS { missionList = new[] { Mission(910013, GcMissionVo.MissionState_ACCEPT) } });
		GlobalData.MissionDataMng.GCMissionVo = vo;
		MissionModel.Instance.Init();
		var panel = (MovieClipDialoguePanel)WindowStack.Instance.OpenWindow(WindowResId.MovieClipDialoguePanel);
		var label = panel.transform.Find("Label_Content").GetComponent<UILabel>();
		panel.SetData(new DialoguePanelData { dialogueList = new List<DialogueData> { new DialogueData { content = "A" }, new DialogueData { content = "B" } } });
		Assert.Equal("A", label.text);
		// A click given at once is ignored, and after 0.5 s of ticks a click moves to the next
		// line.
		UICamera.Click(panel.gameObject);
		Assert.Equal("A", label.text);
		EngineLoop.Tick(0.5f);
		UICamera.Click(panel.gameObject);
		Assert.Equal("B", label.text);
		EngineLoop.Tick(0.5f);
		// A click after the last line, while the reply is awaited, is ignored: no exception is logged.
		var exceptions = new List<string>();
		// Exceptions are logged instead of thrown, so the test listens to the log to find them.
		Application.LogCallback log = (message, stack, type) => { if (type == LogType.Exception) exceptions.Add(message); };
		Application.logMessageReceived += log;
		try
		{
			// The first click after "B" sends the talk request. The second click arrives before
			// the reply. panel == null is true once the reply closes the window, because Unity's
			// == treats a destroyed object as null.
			Serve(new[] { "on 20131009 20131010" }, () => { UICamera.Click(panel.gameObject); EngineLoop.Tick(0.5f); UICamera.Click(panel.gameObject); }, () => panel == null);
		}
		finally
		{
			Application.logMessageReceived -= log;
		}
		Assert.Empty(exceptions);
		Assert.True(panel == null);
	}
	// On the home screen, the grow mission button shows its red point once the server's missions hold a grow
	// mission waiting for its reward.
	[Fact]
	public void GrowMissionButtonShowsItsRedPointWhileARewardWaits()
	{
		Task(930101, GcMissionVo.MissionType_GROW);
		GameSession.Home(new[] { "on 20131001 20131002 missionList[0].missionId=930101 missionList[0].missionState=2 missionList[0].missionProgressList[0].curProgress=5 missionList[0].missionProgressList[0].maxProgress=5" }, bigMap =>
		{
			// The red point is a child of the grow mission button on the home screen.
			GameObject hint = ((GameObject)bigMap.mainUIPanel.mainUIButton.Find("GrowMissionButton")).transform.Find("SpriteHint").gameObject;
			EngineLoop.Tick(0.02f);
			// It is off until the mission list is asked for.
			Assert.False(hint.activeSelf);
			MissionModel.Instance.CG_GET_MISSIONS();
			GameSession.TickUntil(() => hint.activeSelf);
			ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
		});
	}

	// Grow missions split into in progress and claimable (the red point); an add keeps what was there;
	// a full list stops at a missing entry.
	[Fact]
	public void GrowMissionsSplitIntoInProgressAndClaimable()
	{
		Task(930001, GcMissionVo.MissionType_GROW);
		Task(930002, GcMissionVo.MissionType_GROW);
		Task(930003, GcMissionVo.MissionType_GROW);
		Task(920003, GcMissionVo.MissionType_DAILY);
		var grow = GlobalData.Initialized(new Civil.Data.Mission.GrowMissionManager());
		// The daily 920003 is left out, and the accepted 930001 is unfinished at 3 of 5.
		grow.Update(new C2013_GC_GET_MISSIONS { missionList = new[] { Mission(930001, GcMissionVo.MissionState_ACCEPT, 3), Mission(920003, GcMissionVo.MissionState_WAIT_SUBMIT) } });
		Assert.Equal(new[] { 930001 }, grow.UnfinishedMissions.Keys);
		Assert.Equal(3, grow.UnfinishedMissions[930001].ProgressNum);
		Assert.False(grow.HasCanGetRewardMission);
		// Adding 930002, which waits at 5/5, puts it among the reward missions as GETTING, and
		// 930001 stays unfinished.
		grow.AddGrowMission(new C2013_GC_ADD_MISSION { missionAddList = new[] { new listAddMission { missionId = 930002, missionState = GcMissionVo.MissionState_WAIT_SUBMIT, missionProgressList = new[] { new listMissionProgress { curProgress = 5, maxProgress = 5 } } } } });
		Assert.True(grow.HasCanGetRewardMission);
		Assert.Equal(GrowMissionState.GETTING, grow.RewardMissions[930002].State);
		Assert.Single(grow.UnfinishedMissions);
		// A full update clears both lists first. It then stops at the null entry, so 930001 after
		// it is never read, and the finished 930003 goes into neither list.
		grow.Update(new C2013_GC_GET_MISSIONS { missionList = new[] { Mission(930003, GcMissionVo.MissionState_FINISH), null, Mission(930001, GcMissionVo.MissionState_ACCEPT) } });
		Assert.Empty(grow.UnfinishedMissions);
		Assert.Empty(grow.RewardMissions);
	}

	/// <summary>
	/// Every step belongs to stage 81. A next id of 0 marks the stage's last step, and the text key
	/// is "guide" plus the id.
	/// </summary>
	static NewguideData GuideStep(int id, int next, string target, int action, int condition = 0, string view = null)
	{
		var row = new NewguideData { id = id, guideStage = 81, guideNext = next, isStageEnd = next == 0 ? 1 : 0, guideTarget = target, guideRects = "120_80", __guideText = "guide" + id, guideTextSide = 1, guideActionType = action, guideConditionType = condition, guideCondition = view };
		((Dictionary<int, object>)DATA.GetItemsByFilename("newguide"))[id] = row;
		return row;
	}

	// The big map builds the guide, which asks the server what is finished, then focuses its first step's
	// target on the home screen with the text bubble under locked input (the UI's and the map's cameras); a click on
	// the target saves the step; the next step waits for its view to open, and a camera move ends it with its stage,
	// which unlocks the input.
	[Fact]
	public void GuideRunsItsStepsOnClicksAndEventsAndSavesThem()
	{
		// The first step waits for a click on the home screen's role button. The second is a
		// camera-move step that starts only when PlayerInformationPanel is reported open.
		var first = GuideStep(8101, 8102, "UI Root/wldSceneWindowLayer/MainUIPanel/MainUIButton/RoleInfoButton", (int)GuideActionType.CLICK_OBJECT);
		var second = GuideStep(8102, 0, "UI Root/WINDOW/PlayerInformationPanel/Button_Close", (int)GuideActionType.MOVE_CAMERA, (int)GuideNewConditionType.VIEW_ACTIVITY, "PlayerInformationPanel");
		((Dictionary<int, object>)DATA.GetItemsByFilename("newguidestage"))[81] = new NewguidestageData { id = 81, guideStart = 8101, guideEnd = 8102 };
		GlobalData.GuideNewData = new GuideNewDataVo();
		var saved = new List<int>();
		// The reply lists guide module 1 as finished, and stage 81 is not among them, so the guide
		// runs.
		GameSession.Run(new[] { "on 20228022 20228023 newGuidList[0].newGuidModelId=1" }, server =>
		{
			// Each save request (command 8020) holds the step id as an Int32 at byte 4. The list
			// is locked because Received may run off the test thread.
			server.Received += frame => { if (System.BitConverter.ToInt16(frame, 2) == 8020) lock (saved) saved.Add(System.BitConverter.ToInt32(frame, 4)); };
			ApplicationGlobal.gameController.EnterScene(SceneDefinition.COUNTRY_SCENE);
			try
			{
				var bigMap = (BigMapInstance)ApplicationGlobal.gameController.GetSceneInstance();
				UILabel text = (UILabel)bigMap.guidePanel.Find("Label_Content");
				UICamera mapCamera = bigMap.backgroundPanel.DraggableCamera.GetComponent<UICamera>();
				GameSession.TickUntil(() => text.gameObject.activeInHierarchy && text.text == LS.StrWithCharp(first.guideText));
				// Both cameras take events only from layer 20 (1 << 20 = 1048576) while a step is
				// shown.
				Assert.Equal(1 << 20, (int)mapCamera.eventReceiverMask);
				Assert.Equal(1 << 20, (int)GameObject.Find("UI Root/Camera").GetComponent<UICamera>().eventReceiverMask);

				UICamera.Click(GameObject.Find(first.guideTarget));
				GameSession.TickUntil(() => { lock (saved) return saved.Contains(8101); });
				// Broadcasting that the panel opened meets the second step's view condition.
				Messenger.Broadcast(NewGuideEvent.OPEN_VIEW.ToString(), "PlayerInformationPanel");
				GameSession.TickUntil(() => text.gameObject.activeInHierarchy && text.text == LS.StrWithCharp(second.guideText));

				// The camera-move end finishes 8102, the stage's guideEnd. The step is saved, the
				// guide counts as finished, and the map camera's mask changes back.
				Messenger.Broadcast(NewGuideEvent.MOVE_CAMERA_END.ToString());
				GameSession.TickUntil(() => { lock (saved) return saved.Contains(8102); });
				Assert.True(GlobalData.GuideNewData.IsFinishGuide());
				Assert.NotEqual(1 << 20, (int)mapCamera.eventReceiverMask);
			}
			finally
			{
				// Windows and the scene are reset even on failure, so later tests start at the
				// server list.
				WindowStack.Instance.DestoryAll();
				ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
			}
		});
	}

	/// <summary>
	/// The result prefab stays hidden until BATTLE_RESULT is broadcast with the result as an int.
	/// </summary>
	static GameObject ShowResult<T>(int fightType, Result result) where T : SimplyResult
	{
		var go = ResourceLoader.Instantiate("Prefabs/Result/SimplyResult");
		go.AddComponent<T>().FightType = fightType;
		EngineLoop.Tick(0.02f);
		Assert.False(go.activeSelf);
		Messenger.Broadcast(BattleEvent.BATTLE_RESULT.ToString(), (int)result);
		Assert.True(go.activeSelf);
		return go;
	}

	// Battle result screens: a win shows its stars page, which the first background click turns to
	// the drops; a lost king fight shows the lose layer with its retry; the tower result shows its energy left.
	[Fact]
	public void ResultScreensShowWinLoseAndTowerRewards()
	{
		Views();
		GlobalData.SceneVo.isBattleGuid = false;
		// A win in fight type 10008 opens on the stars page, and a background click swaps it for
		// the drops page.
		var go = ShowResult<SimplyResult>(10008, Result.Win);
		Assert.True(go.transform.Find("ResultGo/Win_Layer/Layer_guize").gameObject.activeSelf);
		UICamera.Click(go.transform.Find("bg").gameObject);
		Assert.True(go.transform.Find("ResultGo/Win_Layer/Layer_diaoluo").gameObject.activeSelf);
		Assert.False(go.transform.Find("ResultGo/Win_Layer/Layer_guize").gameObject.activeSelf);
		UnityEngine.Object.DestroyImmediate(go);

		// A loss in fight type 10003 shows the lose layer and the retry button instead of the win
		// layer.
		go = ShowResult<SimplyResult>(10003, Result.Lose);
		Assert.False(go.transform.Find("ResultGo/Win_Layer").gameObject.activeSelf);
		Assert.True(go.transform.Find("ResultGo/Lose_Layer").gameObject.activeSelf);
		Assert.True(go.transform.Find("ResultGo/Battle_Again_Once").gameObject.activeSelf);
		UnityEngine.Object.DestroyImmediate(go);

		// The tower result reads TOWER_ENERGY_LEFT from the stored fight result and shows "7".
		GlobalData.SceneVo.GcPlayerResult = new C2004_GC_PLAYER_RESULT_FIGHT { datas = new[] { new map { key = "TOWER_ENERGY_LEFT", value = "7" } } };
		go = ShowResult<TowerResult>(10024, Result.Win);
		Assert.Equal("7", go.transform.Find("ResultGo/TowerResultReward/WinLayer/Label_NengLiang").GetComponent<UILabel>().text);
		UnityEngine.Object.DestroyImmediate(go);
	}

	// A later day is refused with a tip, an earlier one asked for; the day's good is bought and its
	// row turns sold; a locked chest previews its rewards, a ready one is claimed and the event asked for again; the
	// check button previews the last day's card.
	[Fact]
	public void NoobWeekSwitchesDaysBuysClaimsAChestAndPreviewsTheCard()
	{
		LS.Init();
		GlobalData.NoobWeekManager = GlobalData.Initialized(new NoobWeekManager());
		Row("item", 501, new ItemData { id = 501, icon = 7 });
		Row("card", 7302, new CardData { id = 7302 });
		Row("new_output", 990012, new New_outputData { id = 990012, output_item = "501:1:3:3" });
		Row("new_output", 990015, new New_outputData { id = 990015, output_item = "7302:2:1:1" });
		GlobalData.OutputDataMng.InitData();
		((Dictionary<int, object>)DATA.GetItemsByFilename("noob_week_week_tasks")).Clear();
		// Chests 1 and 2 share one reward, and good 7 is sold on day 2.
		Row("noob_week_week_tasks", 1, new Noob_week_week_tasksData { id = 1, rewardOutputId = 990012 });
		Row("noob_week_week_tasks", 2, new Noob_week_week_tasksData { id = 2, rewardOutputId = 990012 });
		Row("noob_week_shop", 7, new Noob_week_shopData { id = 7, dayIndex = 2, outputId = 990012 });
		((Dictionary<int, object>)DATA.GetItemsByFilename("noob_week_day_reward")).Clear();
		// Only the day-7 reward is left, and its output holds card 7302, which the check button
		// previews.
		Row("noob_week_day_reward", 1, new Noob_week_day_rewardData { id = 1, dayIndex = 7, outputId = 990015 });
		var card = new Civil.Data.Card.CardVO { CardModelId = 7302, FixedData = new Civil.Data.Skill.CardSkillDataVO { CardId = 7302, CardType = Civil.Const.CardDataType.CARD_SKILL } };
		// The card is added to the player's list so the preview can find it; it is removed again
		// in finally.
		GlobalData.PlayerVo.GetCardsList().Add(card);
		// Replies in turn: base info on day 2 with chest 1 in state 2 and chest 2 in state 1,
		// empty marks, day 2 with good 7 on tab 9, the purchase, and the claim of chest 1.
		GameSession.Run(new[] {
			"on 20751001 20751002 dayIndex=2 submitEndTime=99999999999999 weekTasksList[0].taskId=1 weekTasksList[0].state=2 weekTasksList[1].taskId=2 weekTasksList[1].state=1",
			"on 20751007 20751008", "on 20751003 20751004 dayIndex=2 dayTasksList[0].typeId=9 dayGoodsList[0].goodId=7 dayGoodsList[0].state=1",
			"on 20751005 20751006 goodId=7", "on 20751011 20751012 taskId=1" }, server =>
		{
			var sent = new List<string>();
			// Each request is recorded as command:Int32 at byte 4, or command:0 for frames shorter
			// than 8 bytes.
			server.Received += f => { lock (sent) sent.Add(System.BitConverter.ToInt16(f, 2) + ":" + (f.Length >= 8 ? System.BitConverter.ToInt32(f, 4) : 0)); };
			var panel = WindowStack.Instance.OpenWindow(WindowResId.NoobWeekPanel);
			Transform rows = panel.transform.Find("ScrollViewContent");
			try
			{
				GameSession.TickUntil(() => rows.childCount > 0 && rows.GetChild(0).Find("Btn/Label").GetComponent<UILabel>().text == LS.Str("ex_sc_week_task_name_97"));
				UICamera.Click(rows.GetChild(0).Find("Btn").gameObject);
				GameSession.TickUntil(() => rows.GetChild(0).Find("Btn/Label").GetComponent<UILabel>().text == LS.Str("ex_sc_week_task_name_98"));
				// Day 3 is after the current day 2, so the tip names 3 and no request is sent; day
				// 1 is asked for.
				UICamera.Click(panel.transform.Find("Day3").gameObject);
				Assert.Equal(string.Format(LS.Str("ex_sc_week_task_name_89"), "3"), ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text);
				UICamera.Click(panel.transform.Find("Day1").gameObject);

				// Chest 2 only opens its reward preview. Claiming chest 1 asks for the base info
				// again, which is why the wait is for the second 1001 request.
				UICamera.Click(panel.transform.Find("Treasures/2").gameObject);
				WindowStack.Instance.GetWindow(WindowResId.ActivityRewardPanel).Close();
				UICamera.Click(panel.transform.Find("Treasures/1").gameObject);
				GameSession.TickUntil(() => { lock (sent) return sent.FindAll(k => k == "1001:0").Count == 2; });
				// Expected request order: day 2, buy 7, day 1, claim chest 1.
				lock (sent) Assert.Equal(new[] { "1003:2", "1005:7", "1003:1", "1011:1" }, sent.FindAll(k => k.StartsWith("1003") || k.StartsWith("1005") || k.StartsWith("1011")).GetRange(0, 4));

				UICamera.Click(panel.transform.Find("BtnCheck").gameObject);
				var preview = (CardPreviewPanel)WindowStack.Instance.GetWindow(WindowResId.CardPreviewPanel);
				// The preview shows the card from the day-7 reward.
				Assert.Equal(7302, preview.transform.Find("cardPrefab").GetComponent<CardPrefabInfoManager>().Card.CardModelId);
				preview.Close();
			}
			finally
			{
				panel.Close();
				// Cleanup takes back the card and the rows that the other tests do not rewrite.
				GlobalData.PlayerVo.GetCardsList().Remove(card);
				((Dictionary<int, object>)DATA.GetItemsByFilename("card")).Remove(7302);
				((Dictionary<int, object>)DATA.GetItemsByFilename("new_output")).Remove(990015);
			}
		});
	}

	// The naming dialogue offers a random name; the chosen one is sent, and the accepting reply closes
	// the dialogue and renames the player. The rewards dialogue lists the mission's rewards; its confirm sends the talk.
	[Fact]
	public void NamingAndRewardDialoguesSendTheNameAndTheTalk()
	{
		LS.Init();
		Row("item", 501, new ItemData { id = 501, icon = 7 });
		Row("new_output", 990012, new New_outputData { id = 990012, output_item = "501:1:3:3" });
		// An output of "0" stands for no rewards, and the last part of the test uses it.
		Row("new_output", 990013, new New_outputData { id = 990013, output_item = "0" });
		GlobalData.OutputDataMng.InitData();
		// The task is not written to the table until the part that needs it.
		var task = new TaskData { id = 910031, info = "Who are you?", talkId = 88, rewardOutPutId = 990012 };
		// The name is saved here and put back at the end, because the dialogue renames the player.
		string name = GlobalData.PlayerVo.playerName;
		GameSession.Run(new[] { "on 20131011 20131012", "on 20131009 20131010" }, server =>
		{
			var keys = new List<int>();
			server.Received += f => { lock (keys) keys.Add(System.BitConverter.ToInt16(f, 2)); };
			var panel = (NameDialogurePanel)WindowStack.Instance.OpenWindow(WindowResId.NameDialogurePanel);
			panel.ShowInputName(task);
			var input = (UIInput)panel.Find("input_name");
			// The dialogue offers a random name before any typing.
			Assert.NotEqual("", input.value);
			input.value = "Hero2";
			UICamera.Click(((UIButton)panel.Find("button_certain")).gameObject);
			GameSession.TickUntil(() => panel == null);
			Assert.Equal("Hero2", GlobalData.PlayerVo.playerName);

			panel = (NameDialogurePanel)WindowStack.Instance.OpenWindow(WindowResId.NameDialogurePanel);
			panel.ShowAwards(task);
			Assert.Equal(2, ((GameObject)panel.Find("trans_awardParent")).transform.childCount); // the row template and the reward
			UICamera.Click(((UIButton)panel.Find("button_certain")).gameObject);
			// The confirm button sends the talk request, command 1009.
			GameSession.TickUntil(() => { lock (keys) return keys.Contains(1009); });
			panel.Close();

			// No rewards: the talk's reply closes the dialogue at once (its handler looks the mission up in the task table).
			task.rewardOutPutId = 990013;
			Row("task", task.id, task);
			panel = (NameDialogurePanel)WindowStack.Instance.OpenWindow(WindowResId.NameDialogurePanel);
			panel.ShowAwards(task);
			UICamera.Click(((UIButton)panel.Find("button_certain")).gameObject);
			GameSession.TickUntil(() => panel == null);
		});
		// Restores the player's name for later tests.
		GlobalData.PlayerVo.playerName = name;
	}
}

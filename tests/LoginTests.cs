/*
 * Drives the login flow, the SDK callbacks, scene switching, windows and the home screen against
 * an engine that runs inside the test process. LoginTests prepares the UI root through Boot and
 * advances time through TickUntil, both of which touch static singletons such as GlobalData,
 * Messenger and WindowStack. LoginGameTests runs whole sessions through GameSession with scripted
 * server lines, makes its checks inside the callback it is handed once the big map is up, and
 * enters the server list scene at the end. LoginNetTests talks to a GameServer over a real socket.
 * Tests in the same xunit collection never run in parallel, so the shared statics are touched by
 * one test at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests in the "Engine" collection run one after another because they share the one UI root, the
/// window stack and the global login and player data.
/// </summary>
[Collection("Engine")]
[RestoresTables]
public class LoginTests
{
	/// <summary>
	/// CallerFilePath is filled in by the compiler with this source file's path, so the views
	/// folder is found next to the tests whatever the working directory is.
	/// </summary>
	static void Boot([CallerFilePath] string file = "")
	{
		// The folder is set before the early return, so a test that boots after another still
		// loads its views from the same place.
		Resources.folder = Path.Combine(Path.GetDirectoryName(file), "..", "views");
		// A Unity object converts to false when it is null or destroyed, so Initialize runs only
		// while no live UI root is stored; later calls reuse the first root.
		if (ApplicationGlobal.UIRoot) return;
		GameObject old = GameObject.Find("UI Root");
		// Removes a leftover root, so that a search by the name "UI Root" finds exactly one
		// object.
		if (old != null) UnityEngine.Object.DestroyImmediate(old);
		// Instantiate gives clones a "(Clone)" suffix, so the name is set back to "UI Root" for
		// code that searches by that name.
		UnityEngine.Object.Instantiate(Resources.Load("Start/UI Root")).name = "UI Root";
		ApplicationGlobal.Initialize();
	}

	static void TickUntil(Func<bool> done)
	{
		// Runs at most 20 ticks of 0.1 s, which is two seconds of engine time, and stops early
		// once the condition holds. The assert afterwards fails the test if the condition is still
		// false, for example when a reply needs a 21st tick.
		for (int i = 0; i < 20 && !done(); i++) EngineLoop.Tick(0.1f);
		Assert.True(done());
	}

	// The SDK login stores the account, takes the launch data's mask words and fetches the server list.
	[Fact]
	public void SdkLoginStoresTheTestAccountAndFetchesTheServerList()
	{
		Boot();
		// Clears the login left by earlier tests, so the account checks below can only pass on
		// data from this login.
		GlobalData.ResetLogin();
		bool adapter = false;
		Callback heard = () => adapter = true;
		// The listener is added just before the broadcast and removed right after it, so it cannot
		// leak into other tests through the static Messenger.
		Messenger.AddListener(SDKEvent.SDK_LOGIN_ADAPTER.ToString(), heard);
		// Called before broadcasting, so the SDK instance already exists when SDK_LOGIN is sent.
		SDKClass.GetInstance();
		Messenger.Broadcast(SDKEvent.SDK_LOGIN.ToString());
		Messenger.RemoveListener(SDKEvent.SDK_LOGIN_ADAPTER.ToString(), heard);

		Assert.True(adapter);
		Assert.Equal("tester", GlobalData.LoginVo.Userid);
		Assert.Equal("tester-token", GlobalData.LoginVo.AuthKey);
		// The server list arrives after the login over later ticks, so it is waited for rather
		// than asserted at once.
		TickUntil(() => GlobalData.LoginVo.LastServerId == 1);
		// Takes the text after the first colon of SignInSdk.GameServer, for example "4000" from
		// "localhost:4000", and expects it to be found in the stored Servers.
		Assert.Contains(SignInSdk.GameServer.Split(':')[1], GlobalData.LoginVo.Servers);
		// The filter words load separately from the account, so the test waits for "an admin here"
		// to be flagged before it goes on.
		TickUntil(() => ChatFiltler.HasSensitiveWord("an admin here"));

		// Choosing the server reports the player to the SDK once; the login server is told without error.
		int calls = SignInSdk.Calls.Count;
		// Selecting twice checks that the second selection adds no second OnUserInfo call.
		Messenger.Broadcast(SDKEvent.SDK_SELECT_SERVER.ToString());
		Messenger.Broadcast(SDKEvent.SDK_SELECT_SERVER.ToString());
		// GetRange keeps only the calls made after the snapshot. Assert.Single with a predicate
		// fails on zero matches and on two matches alike.
		Assert.Single(SignInSdk.Calls.GetRange(calls, SignInSdk.Calls.Count - calls), c => c.StartsWith("OnUserInfo"));
		// No assert follows, so the check here is that sending the notice and one further tick
		// raise no exception.
		SDKRequest.Instance.NotifyLoginServer();
		EngineLoop.Tick(0.1f);
	}

	[Fact]
	public void ServerListThatCannotBeFetchedIsRetriedThenAlerts()
	{
		Boot();
		SDKClass.GetInstance();
		string url = SDKPlatformParam.Instance.SdkSeverUrl;
		// A host under the reserved ".invalid" domain never resolves, so every server list request
		// fails. The finally block puts the URL back and hides the alert for later tests.
		SDKPlatformParam.Instance.SdkSeverUrl = "http://unserved.invalid/";
		try
		{
			SDKRequest.Instance.RequestServerList();
			// The alert has to appear within the 20 ticks that TickUntil allows.
			TickUntil(() => ApplicationGlobal.alert.Alert.gameObject.activeSelf);
			// The alert's Label_Msg must carry the localized "login_networkbusy_retry" text.
			Assert.Equal(LS.StrFromXml("login_networkbusy_retry"), ((UILabel)ApplicationGlobal.alert.Alert.Find("Label_Msg")).text);
		}
		finally
		{
			SDKPlatformParam.Instance.SdkSeverUrl = url;
			ApplicationGlobal.alert.Alert.gameObject.SetActive(false);
		}
	}

	[Fact]
	public void NoticeStacksEntriesAndCloses()
	{
		Boot();
		// Two notice entries in one JSON array are expected to open one panel holding two items.
		SDKClass.GetInstance().OnNotice("[{\"title\":\"a\",\"content\":\"one\"},{\"title\":\"b\",\"content\":\"two\"}]");
		var panel = (NoticePanel)WindowStack.Instance.GetWindow(WindowResId.NoticePanel);
		NoticeItem[] items = panel.GetComponentsInChildren<NoticeItem>();
		Assert.Equal(2, items.Length);
		// NGUI's y axis points up, so a second item at the same or a lower y means the entries
		// stack downwards.
		Assert.True(items[1].transform.localPosition.y <= items[0].transform.localPosition.y);
		UICamera.Click((GameObject)panel.Find("Button_Certain"));
		Assert.Null(WindowStack.Instance.GetWindow(WindowResId.NoticePanel));
		// An empty array opens no panel at all, as the null check after it shows.
		SDKClass.GetInstance().OnNotice("[]");
		Assert.Null(WindowStack.Instance.GetWindow(WindowResId.NoticePanel));
	}

	[Fact]
	public void LogoutResetsTheSessionAndGoesBackToTheServerList()
	{
		Boot();
		// A user id is set so that the null after logout shows the reset, and the country scene is
		// entered so that ending on SERVER_LIST shows a scene change.
		GlobalData.LoginVo.Userid = "someone";
		ApplicationGlobal.gameController.EnterScene(SceneDefinition.COUNTRY_SCENE);
		bool adapter = false;
		Callback heard = () => adapter = true;
		Messenger.AddListener(SDKEvent.SDK_LOGOUT_ADAPTER.ToString(), heard);
		// Logout must broadcast SDK_LOGOUT_ADAPTER, clear the user id, return to the server list
		// and clear IsSdkLoginSuccess.
		SDKClass.GetInstance().Logout();
		Messenger.RemoveListener(SDKEvent.SDK_LOGOUT_ADAPTER.ToString(), heard);
		Assert.True(adapter);
		Assert.Null(GlobalData.LoginVo.Userid);
		Assert.Equal(SceneDefinition.SERVER_LIST, ApplicationGlobal.gameController.sceneDefinition);
		Assert.False(SDKClass.GetInstance().IsSdkLoginSuccess);
	}

	// Switching account asks the SDK's user screen; exit goes through the SDK, whose answer quits the game.
	[Fact]
	public void SwitchAccountAndExitGoThroughTheSdk()
	{
		Boot();
		SDKClass sdk = SDKClass.GetInstance();
		int calls = SignInSdk.Calls.Count;
		sdk.SwitchAccount();
		sdk.Exit();
		// The two calls must come in this order right after the snapshot. The trailing space
		// matches the form of the BBS and GM entries checked in the next test.
		Assert.Equal(new[] { "OnUserInterface 4 ", "OnExit" }, SignInSdk.Calls.GetRange(calls, 2));
		// Exit must end by setting quitRequested, with no other step needed from the test.
		Assert.True(Application.quitRequested);
	}

	// The SDK extras reach the stand-in; launch data and other params are taken in.
	[Fact]
	public void SdkExtrasReachTheStandInAndItsDataIsTakenIn()
	{
		Boot();
		SDKClass sdk = SDKClass.GetInstance();
		// Even with an empty interface string the BBS and GM requests below still reach the SDK.
		sdk.OnUserInterface("");
		int calls = SignInSdk.Calls.Count;
		sdk.BBS();
		sdk.GM();
		sdk.Push(false);
		// This update makes no SDK call: the count check below allows only the two interface calls
		// and the push call.
		sdk.UpdateApp("http://update");
		Assert.Equal(new[] { "OnUserInterface " + (int)UserInterfaceEvent.ENUM_UI_BBS + " ", "OnUserInterface " + (int)UserInterfaceEvent.ENUM_UI_GM + " " },
			SignInSdk.Calls.GetRange(calls, 2));
		Assert.Contains("pushSwitch", SignInSdk.Calls[calls + 2]);
		// Three new calls in total: BBS, GM and the push switch.
		Assert.Equal(calls + 3, SignInSdk.Calls.Count);

		// sdkServerUrl is passed back unchanged so that later tests keep the current URL, while
		// sdkId 7 must be stored in SdkId.
		sdk.OnOtherParams("{\"sdkId\":7,\"gameId\":3,\"appVersion\":\"1.2\",\"extra\":\"\",\"sdkServerUrl\":\"" + SDKPlatformParam.Instance.SdkSeverUrl + "\",\"channel\":\"c\"}");
		Assert.Equal(7, SDKPlatformParam.Instance.SdkId);
		// After "appUpate:1" the same update call does reach the SDK carrying the URL, and "bbs:0"
		// turns the bbs interface off.
		sdk.OnUserInterface("appUpate:1,bbs:0");
		sdk.UpdateApp("http://update");
		Assert.Contains("http://update", SignInSdk.Calls[SignInSdk.Calls.Count - 1]);
		Assert.False(sdk.IsOpenUserInterface("bbs"));

		// cdnurl goes to ServerResUrl and spareCdnurl to SpareServerResUrl.
		sdk.OnLaunchData("{\"cdnurl\":\"http://cdn/\",\"notice\":[],\"servers\":[],\"spareCdnurl\":\"http://spare/\"}");
		Assert.Equal("http://cdn/", sdk.ServerResUrl);
		Assert.Equal("http://spare/", sdk.SpareServerResUrl);
		// Launch data without a cdnurl must raise the alert, which is then hidden again for later
		// tests.
		sdk.OnLaunchData("{\"notice\":[]}");
		Assert.True(ApplicationGlobal.alert.Alert.gameObject.activeSelf);
		ApplicationGlobal.alert.Alert.gameObject.SetActive(false);
	}

	// A route line spreads its markers along the route; they move, take the colour and hide past the shown distance.
	[Fact]
	public void RouteLineMarkersMoveTakeTheColourAndHidePastTheShownDistance()
	{
		// The marker template has two named children, and each created marker must carry a copy of
		// both.
		var marker = new GameObject("marker");
		new GameObject("hong").transform.parent = marker.transform;
		new GameObject("lu").transform.parent = marker.transform;
		var line = new GameObject("route").AddComponent<RouteLine>();
		line.obj = marker;
		// With these settings the route must hold ten RouteColorEffect markers, as the count check
		// below expects.
		line.SetInfo(10, 5, 1);
		// The last of the ten markers must be hidden under a shown distance of 6.
		line.SetShowDis(6);
		// SelectColor(true) must leave the "hong" child on and the "lu" child off in each marker.
		line.SelectColor(true);
		line.Reset();
		RouteColorEffect[] markers = line.GetComponentsInChildren<RouteColorEffect>();
		Assert.Equal(10, markers.Length);
		// One 0.1 s tick must move the first marker forward to a z above zero.
		EngineLoop.Tick(0.1f);
		Assert.True(markers[0].transform.localPosition.z > 0);
		Assert.True(markers[0].transform.Find("hong").gameObject.activeSelf);
		Assert.False(markers[0].transform.Find("lu").gameObject.activeSelf);
		Assert.False(markers[9].gameObject.activeSelf);
		// Nothing here goes through Boot, so both objects are destroyed by hand to keep them out
		// of the shared scene.
		UnityEngine.Object.DestroyImmediate(line.gameObject);
		UnityEngine.Object.DestroyImmediate(marker);
	}

	class SceneLog : SceneListener
	{
		public readonly List<string> log = new List<string>();
		/// <summary>
		/// Writes each event as the enum name and scene define joined by a space, for example
		/// "seExit sdBigMap".
		/// </summary>
		public void Execute(SceneEvent evt, SceneBase scene) { log.Add(evt + " " + scene.CurrentSceneDefine); }
	}

	[Fact]
	public void EnterSceneTellsListenersAndMakesTheSceneInstance()
	{
		Boot();
		var listener = new SceneLog();
		SceneEventBase controller = ApplicationGlobal.gameController;
		controller.EnterScene(SceneDefinition.COUNTRY_SCENE);
		// The listener joins only after the country scene is entered, so it logs just the change
		// to the war scene.
		controller.AddListener(listener);
		controller.EnterScene(SceneDefinition.WAR_SCENE);
		controller.RemoveListener(listener);
		// Leaving COUNTRY_SCENE logs as sdBigMap and entering WAR_SCENE as sdBattle, in the order
		// exit, destroy, create, into.
		Assert.Equal(new[] { "seExit sdBigMap", "seDestory sdBigMap", "seCreate sdBattle", "seInto sdBattle" }, listener.log);
		Assert.IsType<WarInstance>(controller.GetSceneInstance());
		// The new instance keeps the scene it replaced in LastSceneDefine.
		Assert.Equal(SceneDefinition.sdBigMap, controller.GetSceneInstance().LastSceneDefine);
	}

	// The screen is found by its WindowResId name; the rules dialog stacks its rows.
	[Fact]
	public void RulesDialogFromWindowResIdStacksRows()
	{
		Boot();
		Assert.Equal("UI/Common/CommonRulePanel", WindowResId.CommonRulePanel.path);
		var panel = (CommonRulePanel)WindowStack.Instance.OpenWindow(WindowResId.CommonRulePanel);
		// A row text of "a@b" must show as "a\nb", so the '@' becomes a line break.
		panel.SetDesData(new[] { "t1", "t2" }, new[] { "a@b", "c" }, "Rules");
		Assert.Equal("Rules", ((UILabel)panel.Find("Label_Title")).text);
		var rows = ((GameObject)panel.Find("Grid")).GetComponentsInChildren<UILabel>();
		Assert.Contains(rows, l => l.text == "a\nb");
		// The back button must close the dialog and take it off the window stack.
		UICamera.Click(((UIButton)panel.Find("btnBack")).gameObject);
		Assert.Null(WindowStack.Instance.GetWindow(WindowResId.CommonRulePanel));
	}

	class OpenLog : IWindowListener
	{
		public int opened;
		/// <summary>
		/// Counts open notices only; closes are ignored.
		/// </summary>
		public void OnOpenWindow(WindowBase w) { opened++; }
		public void OnCloseWindow(WindowBase w) { }
	}

	[Fact]
	public void OpenEffectByTypeTellsTheWindowStackWhenComplete()
	{
		Boot();
		var window = WindowStack.Instance.OpenWindow(WindowResId.CommonRulePanel);
		var log = new OpenLog();
		// The listener is added after the window opened, so only the effect's own completion can
		// raise the count.
		WindowStack.Instance.AddListener(log);
		WindowEffect effect = WindowEffectManager.Instance.GetWindowEffect(window, UIEffectType.uetOpen);
		Assert.IsType<WindowOpenScaleEffect>(effect);
		// Execute must finish at once: the count is read after Close, and 1 means the effect
		// reported the open and Close reported none.
		effect.Execute();
		WindowStack.Instance.RemoveListener(log);
		window.Close();
		Assert.Equal(1, log.opened);
	}

	// The tooltip, a WindowControl, finds its label.
	[Fact]
	public void ErrorTooltipShowsTheMessageAndHidesOnEmpty()
	{
		Boot();
		GameObject go = ResourceLoader.Instantiate("UI/Common/ErrorMessageTooltip", ApplicationGlobal.UIRoot);
		var tip = go.AddComponent<ErrorMessageTooltip>();
		tip.Initialize();
		tip.SetData("No gold");
		// The message is wrapped in NGUI colour markup, with "[-]" ending the colour.
		Assert.Equal("[FDE9BB]No gold[-]", ((UILabel)tip.Find("Label")).text);
		// A pending Invoke of OnWaitFor shows that a delayed step is scheduled after a message is
		// shown.
		Assert.True(tip.IsInvoking("OnWaitFor"));
		// An empty message must hide the tooltip at once rather than wait for the delayed step.
		tip.SetData("");
		Assert.False(go.activeSelf);
		UnityEngine.Object.DestroyImmediate(go);
	}
}

[Collection("Engine")]
[RestoresTables]
public class LoginGameTests
{
	// The start signs in, chooses the recent server of the list, logs in, and the player's data opens the big
	// map with the home screen, with no exception on the way.
	[Fact]
	public void StartSignsInChoosesTheServerAndOpensTheBigMapWithTheHomeScreen()
	{
		var exceptions = new List<string>();
		// Collects only messages logged as exceptions, so any exception thrown inside engine
		// callbacks fails the test, even one the engine catches and logs itself.
		Application.LogCallback log = (message, stack, type) => { if (type == LogType.Exception) exceptions.Add(message); };
		Application.logMessageReceived += log;
		try
		{
			// An empty script still has to give a whole session up to the big map and its home
			// screen.
			GameSession.Home(new string[0], bigMap =>
			{
				Assert.NotNull(bigMap.mainUIPanel.mainUITooltip);
				Assert.Same(bigMap, bigMap.mainUIPanel.instance);
				// The home screen panel must sit under the layer object named
				// "wldSceneWindowLayer".
				Assert.Equal("wldSceneWindowLayer", bigMap.mainUIPanel.transform.parent.name);
				bigMap.mainUIPanel.mainUITooltip.ShowCommonBroadcastScroll("Welcome", 1);
				Assert.Equal("Welcome", ((UILabel)bigMap.mainUIPanel.mainUITooltip.Find("BroadcastScroll/Label")).text);
				// The heartbeat is stopped before the scene change back to the server list.
				HeartModel.Instance.Stop();
				ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
				// Leaving the big map must clear the instance's mainUIPanel.
				Assert.Null(bigMap.mainUIPanel);
			});
		}
		finally
		{
			// Removed in finally so that a failed assert does not leave the handler hooked to
			// later tests.
			Application.logMessageReceived -= log;
		}
		Assert.Empty(exceptions);
		// With no script lines, the player id 42 and the name "Hero" must still arrive.
		Assert.Equal(42, GlobalData.PlayerVo.playerId);
		Assert.Equal("Hero", GlobalData.PlayerVo.playerName);
	}

	// The shipped data: each home screen button opens its screen, as the shipped tables give it, with no
	// exception (the dungeon hub lists the table's ten entries, the shop its two offers, the guild's apply screen the
	// creation cost, the PvP hub its modes in the table's order, the guide book its tabs); the mission and position
	// buttons run on the server's missions and city; the toggle tweens the button bar down and back up.
	[Fact]
	public void HomeScreenButtonsOpenTheirScreensWithTheShippedData()
	{
		ConfigTableTests.ShippedTables();
		// Builds one script line with ten list entries; after the loop it ends with "
		// fubenList[9].id=10", and the dungeon hub check below counts those ten.
		string hub = "on 20671001 20671002";
		for (int i = 0; i < 10; i++) hub += " fubenList[" + i + "].id=" + (i + 1);
		var exceptions = new List<string>();
		Application.LogCallback log = (message, stack, type) => { if (type == LogType.Exception) exceptions.Add(message); };
		Application.logMessageReceived += log;
		try
		{
			GameSession.Home(new[] { hub, "on 20181001 20181002", "on 20351001 20351002", "on 20771001 20771002 pvpList[0].pvpType=0 pvpList[1].pvpType=2",
				"on 20731005 20731006 state=1 time=5000", "push 20731008 listRewards[0].rewardId=1 listRewards[1].rewardId=2", "push 20010146 funStatusList[0].key=407 funStatusList[0].state=1",
				"push 20131002 missionList[0].missionId=910001 missionList[0].missionState=1", "push 30361002 currentCity=1 cityGroupList[0].group=1" }, bigMap =>
			{
				MainUIButton buttons = bigMap.mainUIPanel.mainUIButton;
				// The buttons are clicked only once the online reward button shows and city 1 is
				// set, so the pushed data has arrived first.
				GameSession.TickUntil(() => ((GameObject)buttons.Find("btn_onLineReward")).activeSelf && GlobalData.CitySystemVo.CurrentCity == 1);
				// Each tuple names a button, the window it must open and an optional check on that
				// window; null means opening is enough.
				foreach (var (button, screen, shows) in new (string, WindowRes, Func<WindowBase, bool>)[] {
					("RoleInfoButton", WindowResId.PlayerInformationPanel, null), ("CardButton", WindowResId.CardPanel, null),
					("GeneralButton", WindowResId.StrategosPanel, null), ("RankingButton", WindowResId.RankPanel, null),
					("FriendButton", WindowResId.FriendPanel, null), ("BagButton", WindowResId.BagPanel, null), ("ActivityButton", WindowResId.ActivityPanel, null),
					("EmailButton", WindowResId.EmailPanel, null), ("MysteryButton", WindowResId.CardBagPanel, null),
					("playerVipBtn", WindowResId.VipPanel, null), ("GrowMissionButton", WindowResId.AchievementPanel, null),
					("CurrentGrowButton", WindowResId.AchievementPanel, null), ("DailyMissionButton", WindowResId.DailyMissionPanel, null),
					("GoldenTouchButton", WindowResId.GoldenTouchPanel, null), ("StoneMatrixButton", WindowResId.StoneMatrixPanel, null),
					("ButtonMonthCard", WindowResId.MonthCardPanel, null), ("ButtonCityWarLog", WindowResId.CityWarLogPanel, null),
					("btn_onLineReward", WindowResId.OnLineRwardPanel, null), ("Button5NookWeek", WindowResId.NoobWeekPanel, null),
					("ButtonRelicFuBen", WindowResId.FuBenCollectPanel, w => w.GetComponentsInChildren<FuBenSingleItem>().Length == 10
						&& ((UILabel)w.GetComponentInChildren<FuBenSingleItem>().Find("FuBenName")).text == "fuben_name_1"),
					("ShopButton", WindowResId.ShopPanel, w => Array.FindAll(w.GetComponentsInChildren<ShopItem>(), i => i.data != null).Length == 2),
					("GangButton", WindowResId.GangApplyPanel, w => ((UILabel)w.Find("LabelConst")).text == "300"),
					("PKButton", WindowResId.PVPOpenInfoPanel, w => ((UIGrid)w.Find("Grid")).transform.Find("1_0") != null
						&& ((UIGrid)w.Find("Grid")).transform.Find("2_2") != null),
					("Button4Strategy", WindowResId.NoviceRaidersPanel, w => w.transform.Find("TabScrollView/2") != null) })
				{
					// Click returns whether the click went through; the button name is the message
					// when it fails.
					Assert.True(UICamera.Click((GameObject)buttons.Find(button)), button);
					// Waits until the window exists and, when a check is given, until the check
					// holds, since some screens fill over later ticks.
					GameSession.TickUntil(() => WindowStack.Instance.GetWindow(screen) != null && (shows == null || shows(WindowStack.Instance.GetWindow(screen))));
					// Empties the window stack, so each button starts from a clean stack.
					WindowStack.Instance.DestoryAll();
				}
				// No assert follows these two clicks; the exception log catches any failure they
				// cause.
				UICamera.Click((GameObject)buttons.Find("CurrentMissionButton"));
				UICamera.Click((GameObject)buttons.Find("roleCurrentPos"));
				Transform bar = ((GameObject)buttons.Find("bottomContainer")).transform;
				// The first click must bring the bar to y 168 and the second back to -180.
				foreach (float y in new[] { 168f, -180f })
				{
					UICamera.Click((GameObject)buttons.Find("ToggleButton"));
					// Seven ticks of 0.1 s give the tween 0.7 s to finish before the position is
					// compared to two decimal places.
					for (int i = 0; i < 7; i++) EngineLoop.Tick(0.1f);
					Assert.Equal(y, bar.localPosition.y, 2);
				}
				ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
			});
		}
		finally
		{
			Application.logMessageReceived -= log;
		}
		Assert.Empty(exceptions);
	}

	// The left tips show what the server sent: an unread mail, a friend request, a stamina gift to claim (the
	// hint); each opens its screen, the friend screen listing the request.
	[Fact]
	public void LeftTipsShowWhatTheServerSentAndOpenTheirScreens()
	{
		GameSession.Home(new[] {
			"push 20298103 emailList[0].id=1 emailList[0].title=Hi emailList[0].state=0",
			"push 20096093 friendMsgList[0].playerId=9 friendMsgList[0].playerName=Ann",
			"push 20096128 leftRation=2 friendGiveRationList[0].id=1 friendGiveRationList[0].frinedId=9" }, bigMap =>
		{
			MainUILeftTipButton tips = bigMap.mainUIPanel.mainUIButtonLeftTip;
			// The hint must show before any click, from the pushed gift data alone.
			Assert.True(((GameObject)tips.Find("Button4GivePower")).transform.Find("SpriteHint").gameObject.activeSelf);
			Assert.True(UICamera.Click((GameObject)tips.Find("Button3mail")));
			Assert.IsType<EmailPanel>(WindowStack.Instance.GetWindow(WindowResId.EmailPanel));
			Assert.True(UICamera.Click((GameObject)tips.Find("Button1Friend")));
			// The friend screen must list the pushed request's player name in InviteGrid.
			var friends = (FriendPanel)WindowStack.Instance.GetWindow(WindowResId.FriendPanel);
			Assert.Equal("Ann", ((UIGrid)friends.Find("InviteGrid")).GetComponentInChildren<UILabel>().text);
			UICamera.Click((GameObject)tips.Find("Button4GivePower"));
			Assert.IsType<FriendsGivePowerPanel>(WindowStack.Instance.GetWindow(WindowResId.FriendsGivePowerPanel));
			WindowStack.Instance.DestoryAll();
			ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
		});
	}

	// The server's function states reach the home screen (the noob week button shows, Facebook's hides, the
	// first recharge's shows in its state 1 and hides in its state 3); a
	// recharge is refused while the server keeps it closed, and once open goes to the billing stand-in with the
	// offer's first-purchase diamonds and comes back unpaid.
	[Fact]
	public void FunctionStatesShowTheirButtonsAndOpenTheRecharge()
	{
		((Dictionary<int, object>)DATA.GetItemsByFilename("recharge"))[101] = new RechargeData { id = 101, product = "p101", addDiamond = 60, firstMultiple = 2, goodsId = 5 };
		// Runs the whole session twice. The key 404 state follows the loop value, and the key 410
		// state is 1 + 2 * state, so 1 on the first pass and 3 on the second.
		foreach (int state in new[] { 0, 1 })
			GameSession.Home(new[] { "push 20010146 funStatusList[0].key=404 funStatusList[0].state=" + state + " funStatusList[1].key=407 funStatusList[1].state=1 funStatusList[2].key=402 funStatusList[3].key=410 funStatusList[3].state=" + (1 + 2 * state) }, bigMap =>
			{
				Assert.True(((GameObject)bigMap.mainUIPanel.mainUIButton.Find("Button5NookWeek")).activeSelf);
				// The first recharge button shows on the first pass only, where key 410 is in
				// state 1.
				Assert.Equal(state == 0, ((GameObject)bigMap.mainUIPanel.mainUIButton.Find("ButtonFirstRecharge")).activeSelf);
				Assert.False(((GameObject)bigMap.mainUIPanel.mainUIButton.Find("ButtonFacebook")).activeSelf);
				int calls = SignInSdk.Calls.Count;
				// Clears the tooltip, so a message left from earlier cannot satisfy the check
				// below.
				ApplicationGlobal.tooltip.TooltipErrorMessage("");
				// Pays for row 101, added to the recharge table above, with 60 diamonds and a
				// first multiple of 2, so 120 diamonds are expected.
				SDKClass.GetInstance().Pay("6", 101);
				// The scene is left before the checks, so an early return on the first pass still
				// leaves the big map.
				ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
				if (state == 0)
				{
					Assert.Equal(LS.Str("vip_recharge_function_not_open"), ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text);
					// A refused recharge makes no SDK call at all.
					Assert.Equal(calls, SignInSdk.Calls.Count);
					return;
				}
				// The pay request must be the last call made to the SDK.
				string pay = SignInSdk.Calls[SignInSdk.Calls.Count - 1];
				Assert.StartsWith("OnPay ", pay);
				Assert.Contains("\"productId\":\"p101\"", pay);
				Assert.Contains("\"diamondNum\":120", pay);
			});
	}

	// The profile's return-to-login button leaves the game through the SDK's account switch, which the
	// native side answers with a logout: the session is reset and the big map gives way to the server list; the start
	// signs in again, and the home screen comes back with its profile button working.
	[Fact]
	public void ProfileReturnsToTheLoginThroughTheSdkSwitch()
	{
		GameSession.Home(new string[0], bigMap =>
		{
			UICamera.Click((GameObject)bigMap.mainUIPanel.mainUIButton.Find("RoleInfoButton"));
			var profile = (PlayerInformationPanel)WindowStack.Instance.GetWindow(WindowResId.PlayerInformationPanel);
			// Snapshots the call count and keeps the old LoginVO, so the checks below can see the
			// new calls and the replaced session object.
			int calls = SignInSdk.Calls.Count;
			LoginVO login = GlobalData.LoginVo;
			UICamera.Click(((UIButton)profile.Find("Button_ReturnLogin")).gameObject);
			Assert.Equal("OnUserInterface 4 ", SignInSdk.Calls[calls]);
			Assert.Equal(SceneDefinition.SERVER_LIST, ApplicationGlobal.gameController.sceneDefinition);
			Assert.Null(bigMap.mainUIPanel);
			Assert.NotSame(login, GlobalData.LoginVo);
			Assert.Null(WindowStack.Instance.GetWindow(WindowResId.PlayerInformationPanel));
			// The call after the account switch must be a new login.
			Assert.Equal("OnLogin", SignInSdk.Calls[calls + 1]);
			// The home screen comes back over later ticks, as a new BigMapInstance with its own
			// panel.
			GameSession.TickUntil(() => ApplicationGlobal.gameController.GetSceneInstance() is BigMapInstance again && again.mainUIPanel != null);
			// The parameter is pointed at the new instance, since the old one's panel is now null.
			bigMap = (BigMapInstance)ApplicationGlobal.gameController.GetSceneInstance();
			UICamera.Click((GameObject)bigMap.mainUIPanel.mainUIButton.Find("RoleInfoButton"));
			Assert.NotNull(WindowStack.Instance.GetWindow(WindowResId.PlayerInformationPanel));
		});
	}

	// The big map's join and leave replies are broadcast as scene enter/exit events.
	[Fact]
	public void BigMapJoinAndLeaveRepliesAreBroadcast()
	{
		var heard = new List<string>();
		Callback enter = () => heard.Add("enter"), leave = () => heard.Add("leave");
		Messenger.AddListener(BigMapEvent.ENTER_BIGMAP.ToString(), enter);
		Messenger.AddListener(BigMapEvent.LEAVE_BIGMAP.ToString(), leave);
		try
		{
			// The two pushed lines, together with the request sent below, must give one enter and
			// one leave broadcast.
			GameSession.Run(new[] { "push 20146602", "push 20146612" }, () =>
			{
				NetService.Send(new C2001_CG_PLATFORM_AUTH_200());
				GameSession.TickUntil(() => heard.Count == 2);
				// Leaving by request adds a third, "leave" entry to the log.
				BigMapModel.Instance.CG_MAINMAP_LEAVE();
			});
		}
		finally
		{
			// Removed in finally so that the listeners never outlive the test in the static
			// Messenger.
			Messenger.RemoveListener(BigMapEvent.ENTER_BIGMAP.ToString(), enter);
			Messenger.RemoveListener(BigMapEvent.LEAVE_BIGMAP.ToString(), leave);
		}
		Assert.Equal(new[] { "enter", "leave", "leave" }, heard);
	}

	// World chat lines from the server show on the home screen's chat line,
	// the last five kept; the home screen asks for the online reward mark at its start, and the server's countdown
	// shows the reward button with the time left.
	[Fact]
	public void HomeScreenShowsTheWorldChatAndTheOnlineRewardCountdown()
	{
		var script = new List<string> { "on 20731005 20731006 state=1 time=5000" };
		// Pushes six world chat lines, line1 to line6, one more than the home screen keeps.
		for (int i = 1; i <= 6; i++) script.Add("push 20106307 msgType=0 sendId=7 sendName=Bob msgContent=line" + i);
		GameSession.Home(script.ToArray(), bigMap =>
		{
			MainUIButton buttons = bigMap.mainUIPanel.mainUIButton;
			UILabel chat = ((UITextList)buttons.Find("chatContainerList")).GetComponentInChildren<UILabel>();
			GameSession.TickUntil(() => chat.text.EndsWith("line6"));
			// line1 is dropped and line2, the oldest of the five kept, still shows.
			Assert.Contains("line2", chat.text);
			Assert.Equal(5, buttons.ChatContentList.Count);
			Assert.EndsWith("line6", buttons.ChatContentList[4]);
			GameSession.TickUntil(() => ((GameObject)buttons.Find("btn_onLineReward")).activeSelf);
			// The countdown label must show the 5000 from the reply as formatted by
			// TimeManager.FormatTime.
			Assert.Equal(TimeManager.FormatTime(5000), ((UILabel)buttons.Find("lbl_OnLineLastTime")).text);
			ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
		});
	}

	// The start registers the "go to" routes: one opens its screen, the house shop switches scene first.
	[Fact]
	public void GoToRoutesOpenTheirScreens()
	{
		GameSession.Run(new string[0], () =>
		{
			// The VIP route opens its window without leaving the current scene.
			WindowQueueManager.Instance.Goto(WindowSourceType.VipWindow, null);
			Assert.IsType<VipPanel>(WindowStack.Instance.GetWindow(WindowResId.VipPanel));
			WindowStack.Instance.CloseWindow(WindowResId.VipPanel);
			// The house shop route must first switch to SCENE_HOUSEHOLD and then open the store
			// window.
			WindowQueueManager.Instance.Goto(WindowSourceType.HouseStorePanel, null);
			Assert.Equal(SceneDefinition.SCENE_HOUSEHOLD, ApplicationGlobal.gameController.sceneDefinition);
			Assert.IsType<HouseStore>(WindowStack.Instance.GetWindow(WindowResId.HouseStorePanel));
			WindowStack.Instance.CloseWindow(WindowResId.HouseStorePanel);
			ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
		});
	}

	[Fact]
	public void RefusedAuthStaysAtTheServerListAndSaysSo()
	{
		// An auth reply with status=3 must keep the game at the server list and show the retry
		// message.
		GameSession.Run(new[] { "on 20010200 20010201 status=3" }, () =>
		{
			Assert.Equal(LS.StrFromXml("login_networkbusy_retry"), ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text);
			Assert.Equal(SceneDefinition.SERVER_LIST, ApplicationGlobal.gameController.sceneDefinition);
		});
	}

	[Fact]
	public void UnreachableServerSaysSoWithoutConnecting()
	{
		// The OS hands out a free port for port 0; stopping the listener at once leaves a port
		// with nobody behind it.
		var closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		closed.Start();
		int port = ((System.Net.IPEndPoint)closed.LocalEndpoint).Port;
		closed.Stop();
		GameObject boot = GameSession.Start("localhost:" + port);
		try
		{
			// The server list must still load even though the game server cannot be reached.
			GameSession.TickUntil(() => GlobalData.LoginVo.Servers != null);
			// One more frame of 1/30 s gives the connect attempt its turn before the checks.
			EngineLoop.Tick(1f / 30f);
			Assert.False(NetService.Connected);
			Assert.Equal(LS.StrFromXml("login_networkbusy_retry"), ((UILabel)ApplicationGlobal.tooltip.Find("ErrorMessage")).text);
		}
		finally
		{
			// Stop runs in finally, so a failed check still ends the session.
			GameSession.Stop(boot);
		}
	}
}

[Collection("Net")]
public class LoginNetTests
{
	[Fact]
	public void HeartbeatReplySetsTheServerClock()
	{
		// Port 0 lets the OS choose a free port, and the script answers the heartbeat with
		// serverTime=1000000.
		var server = new GameServer(0, new[] { "on 20010131 20010132 clientTime=0 serverTime=1000000" });
		server.Start();
		// Init runs before Start, and Stop in finally ends the heartbeat before the connection and
		// the server go away.
		HeartModel.Instance.Init();
		try
		{
			NetService.Server = "localhost:" + server.Port;
			NetService.Connect();
			HeartModel.Instance.Start();
			var clock = Stopwatch.StartNew();
			// Dispatches while the clock still reads above 100000000, and gives up after 5 s of
			// real time.
			while (TimeManager.Instance.ServerTimeNow > 100000000 && clock.ElapsedMilliseconds < 5000)
			{
				NetService.Dispatch();
				System.Threading.Thread.Sleep(5);
			}
			// The reply's server time must leave the clock between 1000000 and 100000000.
			Assert.InRange(TimeManager.Instance.ServerTimeNow, 1000000, 100000000);
		}
		finally
		{
			HeartModel.Instance.Stop();
			GameSession.Disconnect();
			server.Stop();
		}
	}
}

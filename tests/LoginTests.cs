using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class LoginTests
{
	static void Boot([CallerFilePath] string file = "")
	{
		Resources.folder = Path.Combine(Path.GetDirectoryName(file), "..", "views");
		if (ApplicationGlobal.UIRoot) return;
		GameObject old = GameObject.Find("UI Root");
		if (old != null) UnityEngine.Object.DestroyImmediate(old);
		UnityEngine.Object.Instantiate(Resources.Load("Start/UI Root")).name = "UI Root";
		ApplicationGlobal.Initialize();
	}

	static void TickUntil(Func<bool> done)
	{
		for (int i = 0; i < 20 && !done(); i++) EngineLoop.Tick(0.1f);
		Assert.True(done());
	}

	[Fact]
	public void SdkLoginStoresTheTestAccountAndFetchesTheServerList()
	{
		Boot();
		GlobalData.ResetLogin();
		bool adapter = false;
		Callback heard = () => adapter = true;
		Messenger.AddListener(SDKEvent.SDK_LOGIN_ADAPTER.ToString(), heard);
		SDKClass.GetInstance();
		Messenger.Broadcast(SDKEvent.SDK_LOGIN.ToString());
		Messenger.RemoveListener(SDKEvent.SDK_LOGIN_ADAPTER.ToString(), heard);

		Assert.True(adapter);
		Assert.Equal("tester", GlobalData.LoginVo.Userid);
		Assert.Equal("tester-token", GlobalData.LoginVo.AuthKey);
		TickUntil(() => GlobalData.LoginVo.LastServerId == 1);
		Assert.Contains(SignInSdk.GameServer.Split(':')[1], GlobalData.LoginVo.Servers);

		// Choosing the server reports the player to the SDK once; the login server is told without error.
		int calls = SignInSdk.Calls.Count;
		Messenger.Broadcast(SDKEvent.SDK_SELECT_SERVER.ToString());
		Messenger.Broadcast(SDKEvent.SDK_SELECT_SERVER.ToString());
		Assert.Single(SignInSdk.Calls.GetRange(calls, SignInSdk.Calls.Count - calls), c => c.StartsWith("OnUserInfo"));
		SDKRequest.Instance.NotifyLoginServer();
		EngineLoop.Tick(0.1f);
	}

	[Fact]
	public void ServerListThatCannotBeFetchedIsRetriedThenAlerts()
	{
		Boot();
		SDKClass.GetInstance();
		string url = SDKPlatformParam.Instance.SdkSeverUrl;
		SDKPlatformParam.Instance.SdkSeverUrl = "http://unserved.invalid/";
		try
		{
			SDKRequest.Instance.RequestServerList();
			TickUntil(() => ApplicationGlobal.alert.Alert.gameObject.activeSelf);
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
		SDKClass.GetInstance().OnNotice("[{\"title\":\"a\",\"content\":\"one\"},{\"title\":\"b\",\"content\":\"two\"}]");
		var panel = (NoticePanel)WindowStack.Instance.GetWindow(WindowResId.NoticePanel);
		NoticeItem[] items = panel.GetComponentsInChildren<NoticeItem>();
		Assert.Equal(2, items.Length);
		Assert.True(items[1].transform.localPosition.y <= items[0].transform.localPosition.y);
		UICamera.Click((GameObject)panel.Find("Button_Certain"));
		Assert.Null(WindowStack.Instance.GetWindow(WindowResId.NoticePanel));
		SDKClass.GetInstance().OnNotice("[]");
		Assert.Null(WindowStack.Instance.GetWindow(WindowResId.NoticePanel));
	}

	[Fact]
	public void LogoutResetsTheSessionAndGoesBackToTheServerList()
	{
		Boot();
		GlobalData.LoginVo.Userid = "someone";
		ApplicationGlobal.gameController.EnterScene(SceneDefinition.COUNTRY_SCENE);
		bool adapter = false;
		Callback heard = () => adapter = true;
		Messenger.AddListener(SDKEvent.SDK_LOGOUT_ADAPTER.ToString(), heard);
		SDKClass.GetInstance().Logout();
		Messenger.RemoveListener(SDKEvent.SDK_LOGOUT_ADAPTER.ToString(), heard);
		Assert.True(adapter);
		Assert.Null(GlobalData.LoginVo.Userid);
		Assert.Equal(SceneDefinition.SERVER_LIST, ApplicationGlobal.gameController.sceneDefinition);
		Assert.False(SDKClass.GetInstance().IsSdkLoginSuccess);
	}

	class SceneLog : SceneListener
	{
		public readonly List<string> log = new List<string>();
		public void Execute(SceneEvent evt, SceneBase scene) { log.Add(evt + " " + scene.CurrentSceneDefine); }
	}

	[Fact]
	public void EnterSceneTellsListenersAndMakesTheSceneInstance()
	{
		Boot();
		var listener = new SceneLog();
		SceneEventBase controller = ApplicationGlobal.gameController;
		controller.EnterScene(SceneDefinition.COUNTRY_SCENE);
		controller.AddListener(listener);
		controller.EnterScene(SceneDefinition.WAR_SCENE);
		controller.RemoveListener(listener);
		Assert.Equal(new[] { "seExit sdBigMap", "seDestory sdBigMap", "seCreate sdBattle", "seInto sdBattle" }, listener.log);
		Assert.IsType<WarInstance>(controller.GetSceneInstance());
		Assert.Equal(SceneDefinition.sdBigMap, controller.GetSceneInstance().LastSceneDefine);
	}

	[Fact]
	public void RulesDialogFromWindowResIdStacksRows()
	{
		Boot();
		Assert.Equal("UI/Common/CommonRulePanel", WindowResId.CommonRulePanel.path);
		var panel = (CommonRulePanel)WindowStack.Instance.OpenWindow(WindowResId.CommonRulePanel);
		panel.SetDesData(new[] { "t1", "t2" }, new[] { "a@b", "c" }, "Rules");
		Assert.Equal("Rules", ((UILabel)panel.Find("Label_Title")).text);
		var rows = ((GameObject)panel.Find("Grid")).GetComponentsInChildren<UILabel>();
		Assert.Contains(rows, l => l.text == "a\nb");
		UICamera.Click(((UIButton)panel.Find("btnBack")).gameObject);
		Assert.Null(WindowStack.Instance.GetWindow(WindowResId.CommonRulePanel));
	}

	class OpenLog : IWindowListener
	{
		public int opened;
		public void OnOpenWindow(WindowBase w) { opened++; }
		public void OnCloseWindow(WindowBase w) { }
	}

	[Fact]
	public void OpenEffectByTypeTellsTheWindowStackWhenComplete()
	{
		Boot();
		var window = WindowStack.Instance.OpenWindow(WindowResId.CommonRulePanel);
		var log = new OpenLog();
		WindowStack.Instance.AddListener(log);
		WindowEffect effect = WindowEffectManager.Instance.GetWindowEffect(window, UIEffectType.uetOpen);
		Assert.IsType<WindowOpenScaleEffect>(effect);
		effect.Execute();
		WindowStack.Instance.RemoveListener(log);
		window.Close();
		Assert.Equal(1, log.opened);
	}

	[Fact]
	public void ErrorTooltipShowsTheMessageAndHidesOnEmpty()
	{
		Boot();
		GameObject go = ResourceLoader.Instantiate("UI/Common/ErrorMessageTooltip", ApplicationGlobal.UIRoot);
		var tip = go.AddComponent<ErrorMessageTooltip>();
		tip.Initialize();
		tip.SetData("No gold");
		Assert.Equal("[FDE9BB]No gold[-]", ((UILabel)tip.Find("Label")).text);
		Assert.True(tip.IsInvoking("OnWaitFor"));
		tip.SetData("");
		Assert.False(go.activeSelf);
		UnityEngine.Object.DestroyImmediate(go);
	}
}

[Collection("Net")]
public class LoginNetTests
{
	[Fact]
	public void HeartbeatReplySetsTheServerClock()
	{
		var server = new GameServer(0, new[] { "on 20010131 20010132 clientTime=0 serverTime=1000000" });
		server.Start();
		HeartModel.Instance.Init();
		try
		{
			NetService.Server = "localhost:" + server.Port;
			NetService.Connect();
			HeartModel.Instance.Start();
			var clock = Stopwatch.StartNew();
			while (TimeManager.Instance.ServerTimeNow > 100000000 && clock.ElapsedMilliseconds < 5000)
			{
				NetService.Dispatch();
				System.Threading.Thread.Sleep(5);
			}
			Assert.InRange(TimeManager.Instance.ServerTimeNow, 1000000, 100000000);
		}
		finally
		{
			HeartModel.Instance.Stop();
			NetService.Close();
			server.Stop();
		}
	}
}

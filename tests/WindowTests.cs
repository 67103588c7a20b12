/*
 * Drives real view prefabs through WindowStack and WindowLayer, loaded from the views folder
 * beside the test sources. The tests cover opening windows, finding children by path, hiding a
 * parent under a stacked screen, closing, and clicking alert buttons. Each test points Resources
 * at that folder before it loads anything.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[Collection("Engine")]
[RestoresTables]
public class WindowTests : System.IDisposable
{
	// With no "UI Root" at hand, the layers make a bare one; it goes again, so that no start finds it in place of its own.
	readonly bool hadRoot = GameObject.Find("UI Root") != null;

	public void Dispose()
	{
		if (!hadRoot) Object.DestroyImmediate(GameObject.Find("UI Root"));
	}

	class Listener : IWindowListener
	{
		/// <summary>
		/// Entries are kept in call order, so the test can check the sequence of opens and closes
		/// as well as their count.
		/// </summary>
		public readonly List<string> log = new List<string>();
		public void OnOpenWindow(WindowBase w) { log.Add("open " + w.name); }
		public void OnCloseWindow(WindowBase w) { log.Add("close " + w.name); }
	}

	static void UseViews([CallerFilePath] string file = "")
	{
		// CallerFilePath is filled in at compile time with this source file's path, so views
		// resolves beside the tests folder whatever the working directory is.
		Resources.folder = Path.Combine(Path.GetDirectoryName(file), "..", "views");
	}

	[Fact]
	public void ScreenFromWindowStackFindsItsChildrenShowsHidesAndCloses()
	{
		UseViews();
		// Both entries share the same base type and effects and differ only in prefab path; the
		// listener log expects names matching each path's last segment.
		var notice = new WindowRes(typeof(JallavanDialogBase), "UI/Notice/NoticePanel", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
		var dialog = new WindowRes(typeof(JallavanDialogBase), "UI/Common/ReConnectDialog", 0, UIEffectType.HideBottomMenu, UIEffectType.NoEffect);
		var listener = new Listener();
		WindowStack.Instance.AddListener(listener);

		WindowBase panel = WindowStack.Instance.OpenWindow(notice);
		Assert.Same(panel, WindowStack.Instance.GetWindow(notice));
		Assert.True(panel.gameObject.activeInHierarchy);
		Assert.IsType<UIScrollView>(panel.Find("Scroll View"));
		Assert.IsType<GameObject>(panel.Find("Button_Certain"));
		// Label_Title occurs twice: the bare name finds the one under CommonWindow, and a path
		// prefix picks the one under NoticeItem.
		Assert.Equal("CommonWindow", ((UILabel)panel.Find("Label_Title")).transform.parent.name);
		Assert.Equal("NoticeItem", ((UILabel)panel.Find("NoticeItem/Label_Title")).transform.parent.name);
		// A repeating invoke is started so that the end of the test can check that closing cancels
		// it.
		panel.InvokeRepeating("AfterComplete", 0.1f, 0.1f);

		// A screen opened over it with hideParent hides it until the screen closes.
		WindowBase top = WindowStack.Instance.OpenWindow(dialog, panel, true);
		Assert.Same(top, WindowStack.Instance.CurrentTopWindow);
		// activeSelf is checked, not activeInHierarchy, because the panel itself must be switched
		// off.
		Assert.False(panel.gameObject.activeSelf);
		top.Close();
		Assert.True(panel.gameObject.activeSelf);

		panel.Close();
		WindowStack.Instance.RemoveListener(listener);
		Assert.Null(WindowStack.Instance.GetWindow(notice));
		// A destroyed Unity object converts to false as a bool, so this checks that Close
		// destroyed the panel.
		Assert.False(panel);
		Assert.False(panel.IsInvoking());
		// The listener is removed only after both closes, so both are logged, with the dialog
		// closing before the panel.
		Assert.Equal(new[] { "open NoticePanel", "open ReConnectDialog", "close ReConnectDialog", "close NoticePanel" }, listener.log);
	}

	[Fact]
	public void AlertRunsTheCallbackOfTheButtonClicked()
	{
		UseViews();
		// The alert is built as a top-most layer and initialized before its Alert is used.
		var alert = WindowLayer.Builder<AlertPanel>("UI/Common/AlertPanel", WindowLayerDefinition.TOP_MOST);
		alert.Initialize();
		string answer = null;
		alert.Alert.ShowTwoButtonWin("Quit?", () => answer = "ok", () => answer = "cancel", "Title");
		Assert.Equal("Quit?", (alert.Find("Label_Msg") as UILabel).text);
		// Clicking cancel runs the second callback and hides the alert.
		UICamera.Click(alert.Find("Button_Cancel"));
		Assert.Equal("cancel", answer);
		Assert.False(alert.Alert.gameObject.activeSelf);
		alert.Alert.ShowSingleButtonWin("Title", "Lost", null, true);
		Assert.False(((GameObject)alert.Find("Button_Cancel")).activeSelf);
		// Destroyed by hand because it was never opened through WindowStack and nothing closes it.
		Object.DestroyImmediate(alert.gameObject);
	}
}

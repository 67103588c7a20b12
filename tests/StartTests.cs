/*
 * Builds the start scene from the views folder, runs one frame of a GameStart object, then checks
 * that the global services exist and that the notice panel lists each notice's content from
 * launch.json in order. It tears the scene down again afterwards.
 */
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using SimpleJson;
using UnityEngine;
using Xunit;

[Collection("Engine")]
[RestoresTables]
public class StartTests
{
	/// <summary>
	/// CallerFilePath fills in this source file's path at compile time, so the views folder is
	/// found beside the tests wherever they run.
	/// </summary>
	static string Views([CallerFilePath] string file = "")
	{
		return Path.Combine(Path.GetDirectoryName(file), "..", "views");
	}

	[Fact]
	public void StartMakesTheServicesAndShowsTheNoticeOfTheLaunchData()
	{
		// The start scene as the host builds it (in place of those other tests made), then its first frame.
		for (GameObject old; (old = GameObject.Find("UI Root")) != null;) Object.DestroyImmediate(old);
		Resources.folder = Views();
		Object.Instantiate(Resources.Load("Start/UI Root")).name = "UI Root";
		GameObject boot = new GameObject("Boot");
		boot.AddComponent<GameStart>();
		// One frame at 30 frames a second runs GameStart's start-up.
		EngineLoop.Tick(1f / 30f);

		Assert.Same(GameController.Instance, ApplicationGlobal.gameController);
		Assert.NotNull(ApplicationGlobal.scriptManager.luaState);
		Assert.NotNull(ApplicationGlobal.alert.Alert);
		Assert.Equal("TOP_MOST", ApplicationGlobal.tooltip.transform.parent.name);
		Assert.NotNull(ApplicationGlobal.MainUICamera);

		var launch = (JsonObject)SimpleJson.SimpleJson.DeserializeObject(File.ReadAllText(Path.Combine(ResPath.DataPath, "launch.json")));
		var notice = Assert.IsType<NoticePanel>(WindowStack.Instance.GetWindow(WindowResId.NoticePanel));
		// Assert.Equal on sequences compares element by element, so the items must follow
		// launch.json's order.
		Assert.Equal(((JsonArray)launch["notice"]).Select(n => ((JsonObject)n)["content"].ToString()),
			notice.GetComponentsInChildren<NoticeItem>().Select(item => item.transform.Find("Label_Content").GetComponent<UILabel>().text));
		Assert.Equal("Notice", ((UILabel)notice.Find("CommonWindow/Label_Title")).text);

		notice.Close();
		// The server list that this frame's sign-in asked for doesn't answer the next test's start.
		SDKClass.Instance.StopAllCoroutines();
		Object.DestroyImmediate(boot);
		// TowerTests.Start builds a UI Root only when ApplicationGlobal.UIRoot is unset, so
		// destroying it here lets later tests build their own.
		Object.DestroyImmediate(ApplicationGlobal.UIRoot);
	}
}

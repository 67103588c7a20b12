using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// Ticks the engine's frame loop, whose time is shared: tests that tick it belong in this collection.
[Collection("Engine")]
public class UtilityTests
{
	// Server time (ms) at which TimeUtility sees the given local clock time.
	static long At(DateTime t) => (long)(t - TimeZoneInfo.ConvertTimeFromUtc(DateTime.UnixEpoch, TimeZoneInfo.Local)).TotalMilliseconds;

	[Fact]
	public void ZipUtilityZipsAFolderAndUnzipsItBack()
	{
		string root = Path.Combine(Path.GetTempPath(), "ziptest-" + Guid.NewGuid().ToString("N"));
		string src = Path.Combine(root, "src");
		Directory.CreateDirectory(Path.Combine(src, "sub"));
		File.WriteAllText(Path.Combine(src, "a.txt"), "alpha");
		File.WriteAllText(Path.Combine(src, "sub", "b.txt"), "beta");
		int completed = 0;
		ZipUtility.Zip(src, Path.Combine(root, "data.zip"), null, (s, e) => completed++);
		Assert.Equal(2, completed);
		Assert.True(ZipUtility.UnZip(Path.Combine(root, "data.zip")));
		string back = Path.Combine(root, "data");
		Assert.Equal("alpha", File.ReadAllText(Path.Combine(back, "a.txt")));
		Assert.Equal("beta", File.ReadAllText(Path.Combine(back, "sub", "b.txt")));
		Directory.Delete(root, true);
	}

	[Fact]
	public void TimeUtilityFormatsAndChecksSchedules()
	{
		Assert.Equal("01:02:03", TimeUtility.FormatSecTime(3723000, 3));
		Assert.Equal("02:03", TimeUtility.FormatSecTime(3723000, 2));
		Assert.Equal("3", TimeUtility.FormatSecTime(3723000));
		Assert.Equal("", TimeUtility.FormatSecTime(3723000, 4));
		long date = At(new DateTime(2024, 3, 7, 9, 5, 2));
		Assert.Equal("03/07 09:05:02", TimeUtility.FormatDate(date));
		Assert.Equal("2024-03-07 09:05:02", TimeUtility.FormatLongDate(date));

		TimeManager.Instance.ServerTimeNow = At(new DateTime(2024, 1, 3, 10, 0, 30)); // a Wednesday
		var wednesday = new[] { new listFairPlayWeekt { week = 3 } };
		Assert.True(TimeUtility.IsScheduledTime("10:00:00", "11:00:00", wednesday));
		Assert.False(TimeUtility.IsScheduledTime("09:00:00", "10:00:00", wednesday));
		Assert.True(TimeUtility.IsScheduledTime("10:00:00", "24:00:00", wednesday));
		// Before the start of a window that runs to midnight.
		Assert.False(TimeUtility.IsScheduledTime("11:00:00", "24:00:00", wednesday));
		Assert.False(TimeUtility.IsScheduledTime("00:00:00", "24:00:00", new[] { new listFairPlayWeekt { week = 7 } }));
		Assert.False(TimeUtility.IsScheduledTime("00:00:00", "24:00:00", new listFairPlayWeekt[0]));
		double ago = TimeUtility.NowTimeSpan(TimeManager.Instance.ServerTimeNow - 60000).TotalSeconds;
		Assert.InRange(ago, 60, 61);
	}

	[Fact]
	public void ScheduleTakesSevenForSunday()
	{
		TimeManager.Instance.ServerTimeNow = At(new DateTime(2024, 1, 7, 12, 0, 0)); // a Sunday
		var sunday = new[] { new listFairPlayWeekt { week = 7 } };
		Assert.True(TimeUtility.IsScheduledTime("08:00:00", "20:00:00", sunday));
		Assert.Equal(0, sunday[0].week);
	}

	[Fact]
	public void AssetPathsScreenAdaptionAndCommonHelpers()
	{
		Assert.Equal("dir" + Path.DirectorySeparatorChar + "icon.v3", AssetUtility.GetNotVersionFileName("dir/icon.v3.png"));
		string dir = Path.Combine(Path.GetTempPath(), "assettest-" + Guid.NewGuid().ToString("N"));
		AssetUtility.MakeSureDirectory(ref dir);
		Assert.EndsWith("/", dir);
		Assert.True(Directory.Exists(dir));
		Directory.Delete(dir);

		var status = AssetStatusManager.Instance;
		status.packageConfProject.Assets["same.ab"] = new AssetConf { md5 = "m1" };
		status.localConfProject.Assets["same.ab"] = new AssetConf { md5 = "m1" };
		status.packageConfProject.Assets["new.ab"] = new AssetConf { md5 = "m2" };
		status.localConfProject.Assets["new.ab"] = new AssetConf { md5 = "m1" };
		Assert.Equal(Application.streamingAssetsPath + "/same.ab", AssetUtility.GetResourcePath("same.ab"));
		Assert.Equal(ResPath.PersistentDataPath + "/new.ab", AssetUtility.GetResourcePath("new.ab"));
		Assert.Equal(ResPath.PersistentDataPath + "/other.ab", AssetUtility.GetResourcePath("other.ab"));

		// UITool reads the screen once, when first used (a screen may have used it before, so a fresh load of the game's
		// assembly reads it here): 2400x1080 against its 1280x720 design. The copy is unloaded again and the screen put back.
		int width = Screen.width, height = Screen.height;
		bool full = Screen.fullScreen;
		Screen.SetResolution(2400, 1080, true);
		WeakReference copy;
		try
		{
			copy = AdaptAtThisScreen();
		}
		finally
		{
			Screen.SetResolution(width, height, full);
		}
		for (int i = 0; copy.IsAlive && i < 20; i++)
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
		Assert.False(copy.IsAlive);

		var btn = new GameObject("Btn");
		btn.transform.parent = new GameObject("Panel").transform;
		btn.transform.parent.parent = new GameObject("UI Root").transform;
		string path = CommonUtil.GetHierachyPath(btn);
		UnityEngine.Object.DestroyImmediate(btn.transform.root.gameObject); // not left for the start to find as its "UI Root"
		Assert.Equal("UI Root/Panel/Btn", path);
		Assert.Equal("", CommonUtil.GetHierachyPath(null));
		Assert.Equal(2, CommonUtil.GetList(new List<object> { 1, null, "x" }).Count);
		Assert.Empty(CommonUtil.GetList((object[])null));
		Assert.Equal("01:02:05", CommonUtil.TimeString(3725000));
		Assert.Equal("25:00:00", CommonUtil.TimeString(90000000));
		Assert.Equal(LS.Str("cs_recharge_fuhao_1") + "6.5", CommonUtil.MoneyString("6.50", 1));
		Assert.EndsWith("0", CommonUtil.MoneyString("abc", 1));
		Assert.Equal(1, CommonUtil.BoolToByte(true));
	}

	// Checks UITool's adaption in a copy of the game's assembly, loaded and unloaded here so that no look-up of the
	// program's types finds it afterwards; the copy's context is returned to wait for.
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static WeakReference AdaptAtThisScreen()
	{
		var context = new System.Runtime.Loader.AssemblyLoadContext("screen", true);
		try
		{
			Type tool = context.LoadFromAssemblyPath(typeof(UITool).Assembly.Location).GetType("UITool");
			Vector3 Adapt(string method, Vector3 pos) => (Vector3)tool.GetMethod(method).Invoke(null, new object[] { pos });
			Assert.Equal(new Vector3(200, 100, 0), Adapt("AdaptiveScreenPos", new Vector3(375, 150, 9)));
			Assert.Equal(new Vector3(200, 100, 0), Adapt("AdaptivePos", new Vector3(300, 150, 9)));
			Assert.Equal(new Vector3(330, 20, 30), Adapt("AjustPos", new Vector3(10, 20, 30)));
			Assert.Equal(new Vector3(-230, 20, 30), Adapt("AjustScreenPos", new Vector3(10, 20, 30)));
		}
		finally
		{
			context.Unload();
		}
		return new WeakReference(context);
	}

	[Fact]
	public void ClockCountsDownPausesResumesAndStops()
	{
		EngineLoop.Tick(MathF.Ceiling(Time.time) - Time.time); // whole seconds, so half-second frames add exactly
		var clock = new GameObject("clock").AddComponent<Clock>();
		var left = new List<long>();
		int finished = 0;
		clock.OnFinish = () => finished++;
		clock.CountDown(left.Add, 2);
		Frames(5); // ticks at +0.5 and +1.5, ends at +2.5
		Assert.Equal(new long[] { 1, 0, 0 }, left);
		Assert.Equal(1, finished);

		left.Clear();
		clock.CountDown(left.Add, 3);
		Frames(1); // 2 left
		clock.PauseCount();
		Frames(6);
		clock.ResumeCount();
		Frames(2); // the paused 3 s are added: next tick at +4.5
		Assert.Equal(new long[] { 2, 1 }, left);
		clock.StopCount();
		Frames(8);
		Assert.Equal(2, left.Count);
		Assert.Equal(1, finished);
	}

	[Fact]
	public void ClockWithoutHandlerStopsAndZeroTotalFinishesAtOnce()
	{
		var clock = new GameObject("clock").AddComponent<Clock>();
		int finished = 0;
		clock.OnFinish = () => finished++;
		clock.CountDown(null, 5);
		Frames(2);
		Assert.Equal(0, finished);
		var left = new List<long>();
		clock.CountDown(left.Add, 0);
		Frames(1);
		Assert.Equal(new long[] { 0 }, left);
		Assert.Equal(1, finished);
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			EngineLoop.Tick(0.5f);
	}
}

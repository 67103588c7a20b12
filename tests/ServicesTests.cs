/*
 * Checks lookups against the shipped config tables and localized strings, and checks that
 * TimerTaskManager fires timers only as the engine loop is ticked by hand. Both classes sit in the
 * Engine collection, so xUnit never runs them in parallel with other tests that share the same
 * static state.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// LS hands its lookup to LSTransfer, which the config table tests set too; both touch the game's static state.
[Collection("Engine")]
[RestoresTables]
public class ServicesTests
{
	[Fact]
	public void ConfigRowsAndStringsAreReadFromTheShippedTables()
	{
		// Called in each test because xUnit may run them in any order.
		LS.Init();
		Assert.Equal("Notice", LS.Str("notice_title"));
		// errorCode's tip is a localization key, resolved through LSTransfer.
		Assert.Equal("The server is busy.", ErrorInfo.GetInfo((short)1));
		Assert.Equal(5, GlobalData.CommonValue.GetInt(701));
		Assert.True(DATA.IsConfigLoaded("common"));
	}

	[Fact]
	public void UnknownIdsKeysAndTablesGiveWhatTheCallersExpect()
	{
		LS.Init();
		Assert.Null(DATA.GetItemInFileById("errorCode", 999));
		// An unknown error code comes back as its number in text, while an unknown string key
		// comes back as the key itself.
		Assert.Equal("999", ErrorInfo.GetInfo((short)999));
		Assert.Equal("no_such_key", LS.Str("no_such_key"));
		Assert.Equal(string.Empty, GlobalData.CommonValue.GetValue(12345));
		// A table with no rows gives an empty dictionary and counts as not loaded, while an
		// unknown table name gives null.
		Assert.Empty((Dictionary<int, object>)DATA.GetItemsByFilename("city_revenue_time"));
		Assert.False(DATA.IsConfigLoaded("city_revenue_time"));
		Assert.Null(DATA.GetItemsByFilename("no_such_table"));
	}
}

[Collection("Engine")]
[RestoresTables]
public class TimerTaskTests
{
	static void Run(float seconds)
	{
		// A step of 0.25 is exact in binary floating point, so 2.5 seconds is exactly ten ticks
		// with no drift.
		for (float t = 0f; t < seconds; t += 0.25f)
		{
			EngineLoop.Tick(0.25f);
		}
	}

	[Fact]
	public void TimersFireOnTheFrameLoopAtTheirIntervalUntilRemoved()
	{
		int loops = 0, once = 0;
		TimerTask loop = TimerTaskManager.Instance.RegisterLoop(() => loops++, 1f);
		TimerTask single = TimerTaskManager.Instance.Register(() => once++, 0.5f);
		Run(2.5f);
		// Over 2.5 seconds the one-second loop fires at 1 and 2, while the half-second one-shot
		// fires once at 0.5 and then finishes.
		Assert.Equal(2, loops);
		Assert.Equal(1, once);
		Assert.True(single.IsFinish);
		Assert.False(loop.IsFinish);
		TimerTaskManager.Instance.UnRegister(loop);
		TimerTaskManager.Instance.UnRegister(null);
		Run(2f);
		// The count stays at 2 over two more seconds, so removal stops the loop.
		Assert.Equal(2, loops);
		Assert.True(loop.IsFinish);
	}
}

/*
 * Runs Lua chunks through an SLua LuaState built over the assembly that holds TroopData, and
 * checks what scripts can reach: config rows, message records, UI toolkit enums, error handling
 * and the background loader. Load runs a chunk and casts its return value to a LuaFunction, so
 * every chunk handed to it must return a function. Each test disposes its own state through using.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using SLua;
using Xunit;

public class LuaTests
{
	static LuaFunction Load(LuaState lua, string chunk)
	{
		// doString gives the chunk's return value; the cast throws when that value is not a
		// function.
		return (LuaFunction)lua.doString(chunk);
	}

	static string Example([CallerFilePath] string here = "")
	{
		// The example script is read relative to this source file through CallerFilePath.
		return File.ReadAllText(Path.Combine(Path.GetDirectoryName(here), "../examples/lua-example.lua"));
	}

	[Fact]
	public void ExampleMakesAMessageFromAConfigRow()
	{
		using var lua = new LuaState(typeof(TroopData).Assembly);
		var example = Load(lua, Example());
		Assert.Equal("Archers guild 12 20351010", example.call(new TroopData { id = 12, __name = "Archers" }));
	}

	[Fact]
	public void ScriptReadsRowFieldsAndRecordListItems()
	{
		using var lua = new LuaState(typeof(TroopData).Assembly);
		var first = new listCityGoods { itemId = 5 };
		var msg = new C3036_GC_CITY_GET_GOODS_LIST { cityGoodsList = new[] { first, new listCityGoods { itemId = 9 } } };
		// Lua lists start at 1, so goods[2] is the second C# element, whose itemId is 9. Assigning
		// the Lua table creates a new array whose first element is the same object and whose
		// second is a fresh record with itemId 0.
		var read = Load(lua, @"return function(troop, msg)
			local goods = msg.cityGoodsList
			msg.cityGoodsList = {goods[1], listCityGoods()}
			return troop.__name .. ':' .. troop.food .. ':' .. #goods .. ':' .. goods[2].itemId
		end");
		Assert.Equal("Pikemen:3:2:9", read.call(new TroopData { __name = "Pikemen", food = 3 }, msg));
		Assert.Same(first, msg.cityGoodsList[0]);
		Assert.Equal(0, msg.cityGoodsList[1].itemId);
	}

	[Fact]
	public void ScriptSeesTheToolkitTypesOfBindDll()
	{
		using var lua = new LuaState(typeof(TroopData).Assembly);
		// Lua numbers come back as long, so the enum value is compared with 3L; the "and" yields
		// it only when UIScrollBar is a table.
		Assert.Equal(3L, lua.doString("return type(UIScrollBar) == 'table' and UILabel.Overflow.ResizeHeight"));
	}

	[Fact]
	public void WrongArgumentsRaiseCatchableLuaErrors()
	{
		using var lua = new LuaState(typeof(TroopData).Assembly);
		var msg = new C2035_GC_CREATE_GANG();
		// pcall returns false and the error text. Calling Read with the wrong self and writing a
		// string to an Int16 field must both fail this way, while writing 4 succeeds.
		var run = Load(lua, @"return function(msg)
			local wrongSelf = {pcall(TroopData.Read, msg, nil)}
			local wrongType = {pcall(function() msg.status = 'high' end)}
			msg.status = 4
			return {wrongSelf[1], wrongSelf[2], wrongType[1], wrongType[2], msg.status}
		end");
		// A hundred runs with a collection after each must all give the same results.
		for (int i = 0; i < 100; i++)
		{
			var t = (LuaTable)run.call(msg);
			Assert.Equal(false, t[1]);
			Assert.Contains("InvalidCastException", (string)t[2]);
			Assert.Equal(false, t[3]);
			Assert.Contains("Int16 expected, got string", (string)t[4]);
			Assert.Equal(4L, t[5]);
			GC.Collect();
		}
		// Writing CmdKey on the type raises a LuaException and leaves the message's status at 4.
		Assert.Throws<LuaException>(() => lua.doString("C2035_GC_CREATE_GANG.CmdKey = 1"));
		Assert.Equal(4, msg.status);
	}

	[Fact]
	public void ScriptLoadsAFileOffTheMainThread()
	{
		using var lua = new LuaState(typeof(TroopData).Assembly);
		string file = Path.GetTempFileName();
		File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
		var load = Load(lua, @"return function(path)
			local size = -1
			AsyncThreadLoader.Instance:AddAsyncLoadInfo(path, function(bytes) size = #bytes end)
			AsyncThreadLoader.Instance:StartLoad(AssetLoaderSetting.AssetLoadMaxMun)
			return function() if AsyncThreadLoader.Instance:HasLoadInfo() then return AsyncThreadLoader.Instance:GetLoadInfo(), size end end
		end");
		// The poll returns nil until the loader has a result, then the loaded path.
		var poll = (LuaFunction)load.call(file);
		object got = null;
		// Polls up to 500 times, 2 ms apart; the sleep sits in the loop's step clause.
		for (int i = 0; i < 500 && got == null; i++, System.Threading.Thread.Sleep(2))
			got = poll.call();
		Assert.Equal(file, got);
	}
}

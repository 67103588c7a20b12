/*
 * Exposes the C3036_GC_GET_HOLD_STRATEGOS message class to Lua scripts through SLua. reg builds
 * the Lua type table in this order: a read-only CmdKey, then a getter and setter pair for each of
 * the eleven data fields, then the metatable with a constructor and ProtocolBase as the parent
 * type. Every callback follows one pattern. It resolves the target object from the Lua stack,
 * moves one value between Lua and the C# field, and returns the number of values it left on the
 * stack for Lua. Any exception is turned into a Lua error carrying the exception text, so it does
 * not escape the callback.
 */
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
public class Lua_C3036_GC_GET_HOLD_STRATEGOS : LuaObject
{
	public Lua_C3036_GC_GET_HOLD_STRATEGOS()
	{
	}

	/// <summary>
	/// Runs when Lua calls the type as a constructor. It reads no arguments, pushes one new object
	/// and returns 1, so the script receives exactly that object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS o = new C3036_GC_GET_HOLD_STRATEGOS();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			// luaL_error raises the failure inside Lua with the whole exception string, including
			// the stack trace, so the script sees a normal Lua error rather than a C# exception.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Pushes a constant instead of reading an instance. It needs no checkSelf call and works even
	/// when no object is on the stack. reg registers it with no setter and as a non-instance
	/// member, which makes it read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CmdKey(IntPtr l)
	{
		try
		{
			pushValue(l, 30361078);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_status(IntPtr l)
	{
		try
		{
			// checkSelf resolves the object the property is accessed on. If that object is another
			// type, the cast throws InvalidCastException, and the catch below reports it to Lua.
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			// The getter leaves one value on the stack and returns 1, the count Lua uses to
			// collect results.
			pushValue(l, self.status);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_status(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			short v;
			// The assigned value sits at index 2, after the object. checkType converts it to
			// short, the field's type. The setter then returns 0 because it pushes nothing back.
			checkType(l, 2, out v);
			self.status = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_playerId(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			pushValue(l, self.playerId);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_playerId(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			long v;
			// playerId is a long, so the Lua number is read through the long overload rather than
			// the int one used for the id fields below.
			checkType(l, 2, out v);
			self.playerId = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_strongholdId(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			pushValue(l, self.strongholdId);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_strongholdId(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.strongholdId = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_name(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			pushValue(l, self.name);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_name(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			string v;
			// name is the only string field. The value is read as a string and stored as it
			// arrives.
			checkType(l, 2, out v);
			self.name = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_iconId(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			pushValue(l, self.iconId);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_iconId(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.iconId = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_sword(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			pushValue(l, self.sword);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_sword(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.sword = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_protectEndTime(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			pushValue(l, self.protectEndTime);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_protectEndTime(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			long v;
			checkType(l, 2, out v);
			self.protectEndTime = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_strategosId(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			pushValue(l, self.strategosId);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_strategosId(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.strategosId = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_cardList(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			// The whole CityListCard array is pushed as a single value, not spread over several
			// stack slots, so the getter still returns 1.
			pushValue(l, self.cardList);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_cardList(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			CityListCard[] v;
			// Replaces the entire cardList array in one assignment. Nothing here merges the new
			// entries with the old ones.
			checkType(l, 2, out v);
			self.cardList = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_strategosList(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			pushValue(l, self.strategosList);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_strategosList(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			CityListStrategos[] v;
			// Same whole-array replacement as cardList, for the CityListStrategos array.
			checkType(l, 2, out v);
			self.strategosList = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_HoldCardList(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			pushValue(l, self.HoldCardList);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_HoldCardList(IntPtr l)
	{
		try
		{
			C3036_GC_GET_HOLD_STRATEGOS self = (C3036_GC_GET_HOLD_STRATEGOS)checkSelf(l);
			listCardId[] v;
			// HoldCardList holds listCardId elements, a different element type from cardList. The
			// two lists are set independently, and neither setter touches the other.
			checkType(l, 2, out v);
			self.HoldCardList = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Builds the Lua type in a fixed sequence. getTypeTable opens the table named after the
	/// message. Each addMember attaches a member name with its getter, its setter and whether it
	/// belongs to instances. createTypeMetatable then finishes the type with the constructor.
	/// </summary>
	public static void reg(IntPtr l)
	{
		getTypeTable(l, "C3036_GC_GET_HOLD_STRATEGOS");
		// CmdKey is the only member registered with a null setter and the non-instance flag.
		// Scripts can read it, but there is no setter for an assignment to call.
		addMember(l, "CmdKey", new LuaCSFunction(get_CmdKey), null, false);
		addMember(l, "status", new LuaCSFunction(get_status), new LuaCSFunction(set_status), true);
		addMember(l, "playerId", new LuaCSFunction(get_playerId), new LuaCSFunction(set_playerId), true);
		addMember(l, "strongholdId", new LuaCSFunction(get_strongholdId), new LuaCSFunction(set_strongholdId), true);
		addMember(l, "name", new LuaCSFunction(get_name), new LuaCSFunction(set_name), true);
		addMember(l, "iconId", new LuaCSFunction(get_iconId), new LuaCSFunction(set_iconId), true);
		addMember(l, "sword", new LuaCSFunction(get_sword), new LuaCSFunction(set_sword), true);
		addMember(l, "protectEndTime", new LuaCSFunction(get_protectEndTime), new LuaCSFunction(set_protectEndTime), true);
		addMember(l, "strategosId", new LuaCSFunction(get_strategosId), new LuaCSFunction(set_strategosId), true);
		addMember(l, "cardList", new LuaCSFunction(get_cardList), new LuaCSFunction(set_cardList), true);
		addMember(l, "strategosList", new LuaCSFunction(get_strategosList), new LuaCSFunction(set_strategosList), true);
		addMember(l, "HoldCardList", new LuaCSFunction(get_HoldCardList), new LuaCSFunction(set_HoldCardList), true);
		// Naming ProtocolBase as the parent links this type to that base type's binding. The
		// members registered there then apply to these objects as well.
		createTypeMetatable(l, new LuaCSFunction(constructor), typeof(C3036_GC_GET_HOLD_STRATEGOS), typeof(Net.Package.ProtocolBase));
	}
}

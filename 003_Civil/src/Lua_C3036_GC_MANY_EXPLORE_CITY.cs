/*
 * Binds the C3036_GC_MANY_EXPLORE_CITY message class for Lua scripts through SLua. Scripts can
 * construct it, read a constant CmdKey, and get or set status, cityId, exploreCount and
 * exploreList. reg wires these callbacks into the type table and ends with a metatable that names
 * ProtocolBase as the parent. Each getter pushes one field and returns 1, and each setter takes
 * its value from stack index 2 and returns 0. Any exception is reported to Lua as an error string.
 */
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
public class Lua_C3036_GC_MANY_EXPLORE_CITY : LuaObject
{
	public Lua_C3036_GC_MANY_EXPLORE_CITY()
	{
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			C3036_GC_MANY_EXPLORE_CITY o = new C3036_GC_MANY_EXPLORE_CITY();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CmdKey(IntPtr l)
	{
		try
		{
			// Constant pushed without checking for an object. It is distinct from the CmdKey
			// values in the other two bindings here.
			pushValue(l, 30361016);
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
			C3036_GC_MANY_EXPLORE_CITY self = (C3036_GC_MANY_EXPLORE_CITY)checkSelf(l);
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
			C3036_GC_MANY_EXPLORE_CITY self = (C3036_GC_MANY_EXPLORE_CITY)checkSelf(l);
			short v;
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
	public static int get_cityId(IntPtr l)
	{
		try
		{
			C3036_GC_MANY_EXPLORE_CITY self = (C3036_GC_MANY_EXPLORE_CITY)checkSelf(l);
			pushValue(l, self.cityId);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_cityId(IntPtr l)
	{
		try
		{
			C3036_GC_MANY_EXPLORE_CITY self = (C3036_GC_MANY_EXPLORE_CITY)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			self.cityId = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_exploreCount(IntPtr l)
	{
		try
		{
			C3036_GC_MANY_EXPLORE_CITY self = (C3036_GC_MANY_EXPLORE_CITY)checkSelf(l);
			// exploreCount and exploreList are separate fields, and nothing in this binding keeps
			// the count equal to the array length. For example, assigning a three-entry
			// exploreList leaves exploreCount at its previous value.
			pushValue(l, self.exploreCount);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_exploreCount(IntPtr l)
	{
		try
		{
			C3036_GC_MANY_EXPLORE_CITY self = (C3036_GC_MANY_EXPLORE_CITY)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			// Stores whatever int arrives. This setter does not check the count against
			// exploreList or reject negative numbers.
			self.exploreCount = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_exploreList(IntPtr l)
	{
		try
		{
			C3036_GC_MANY_EXPLORE_CITY self = (C3036_GC_MANY_EXPLORE_CITY)checkSelf(l);
			// Pushes the ExploreList array as one value, so Lua gets one result whatever the array
			// length.
			pushValue(l, self.exploreList);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_exploreList(IntPtr l)
	{
		try
		{
			C3036_GC_MANY_EXPLORE_CITY self = (C3036_GC_MANY_EXPLORE_CITY)checkSelf(l);
			ExploreList[] v;
			// Replaces the whole exploreList array at once. To change a single entry, the script
			// has to assign a complete new array.
			checkType(l, 2, out v);
			self.exploreList = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(IntPtr l)
	{
		getTypeTable(l, "C3036_GC_MANY_EXPLORE_CITY");
		addMember(l, "CmdKey", new LuaCSFunction(get_CmdKey), null, false);
		addMember(l, "status", new LuaCSFunction(get_status), new LuaCSFunction(set_status), true);
		addMember(l, "cityId", new LuaCSFunction(get_cityId), new LuaCSFunction(set_cityId), true);
		addMember(l, "exploreCount", new LuaCSFunction(get_exploreCount), new LuaCSFunction(set_exploreCount), true);
		addMember(l, "exploreList", new LuaCSFunction(get_exploreList), new LuaCSFunction(set_exploreList), true);
		// Completes the type with the parameterless constructor and ProtocolBase as the parent.
		// These are the same closing step and parent as the other two message bindings.
		createTypeMetatable(l, new LuaCSFunction(constructor), typeof(C3036_GC_MANY_EXPLORE_CITY), typeof(Net.Package.ProtocolBase));
	}
}

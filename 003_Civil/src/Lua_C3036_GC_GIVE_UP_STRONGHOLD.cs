/*
 * Lets Lua scripts create C3036_GC_GIVE_UP_STRONGHOLD messages and read or write their fields
 * through SLua. reg registers a static CmdKey and getter and setter pairs for status,
 * strongholdId, cityId and isSelf. It then registers a metatable whose parent is ProtocolBase.
 * Getters push one field and return 1. Setters read the new value from stack index 2, assign it
 * and return 0. Any exception becomes a Lua error with the exception text.
 */
using System;
using LuaInterface;
using SLua;
using Object = UnityEngine.Object;
public class Lua_C3036_GC_GIVE_UP_STRONGHOLD : LuaObject
{
	public Lua_C3036_GC_GIVE_UP_STRONGHOLD()
	{
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			C3036_GC_GIVE_UP_STRONGHOLD o = new C3036_GC_GIVE_UP_STRONGHOLD();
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
			// A fixed value, returned without reading any object. It differs from the CmdKey of
			// the other two bindings in this document.
			pushValue(l, 30361042);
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
			C3036_GC_GIVE_UP_STRONGHOLD self = (C3036_GC_GIVE_UP_STRONGHOLD)checkSelf(l);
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
			C3036_GC_GIVE_UP_STRONGHOLD self = (C3036_GC_GIVE_UP_STRONGHOLD)checkSelf(l);
			short v;
			// status is a short here, as in the other bindings, so the number is read through the
			// short overload.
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
	public static int get_strongholdId(IntPtr l)
	{
		try
		{
			C3036_GC_GIVE_UP_STRONGHOLD self = (C3036_GC_GIVE_UP_STRONGHOLD)checkSelf(l);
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
			C3036_GC_GIVE_UP_STRONGHOLD self = (C3036_GC_GIVE_UP_STRONGHOLD)checkSelf(l);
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
	public static int get_cityId(IntPtr l)
	{
		try
		{
			C3036_GC_GIVE_UP_STRONGHOLD self = (C3036_GC_GIVE_UP_STRONGHOLD)checkSelf(l);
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
			C3036_GC_GIVE_UP_STRONGHOLD self = (C3036_GC_GIVE_UP_STRONGHOLD)checkSelf(l);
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
	public static int get_isSelf(IntPtr l)
	{
		try
		{
			C3036_GC_GIVE_UP_STRONGHOLD self = (C3036_GC_GIVE_UP_STRONGHOLD)checkSelf(l);
			// isSelf is an int field, so scripts receive a number, not a boolean. In Lua, 0 is
			// truthy, so `if msg.isSelf then` passes even when isSelf is 0. The value has to be
			// compared explicitly, for example `msg.isSelf == 1`.
			pushValue(l, self.isSelf);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isSelf(IntPtr l)
	{
		try
		{
			C3036_GC_GIVE_UP_STRONGHOLD self = (C3036_GC_GIVE_UP_STRONGHOLD)checkSelf(l);
			int v;
			checkType(l, 2, out v);
			// Reads the new isSelf as an int, so the script must pass a number rather than true or
			// false.
			self.isSelf = v;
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
		// getTypeTable has to come before the addMember calls, and createTypeMetatable after them,
		// so that all members end up on this type's table.
		getTypeTable(l, "C3036_GC_GIVE_UP_STRONGHOLD");
		addMember(l, "CmdKey", new LuaCSFunction(get_CmdKey), null, false);
		addMember(l, "status", new LuaCSFunction(get_status), new LuaCSFunction(set_status), true);
		addMember(l, "strongholdId", new LuaCSFunction(get_strongholdId), new LuaCSFunction(set_strongholdId), true);
		addMember(l, "cityId", new LuaCSFunction(get_cityId), new LuaCSFunction(set_cityId), true);
		addMember(l, "isSelf", new LuaCSFunction(get_isSelf), new LuaCSFunction(set_isSelf), true);
		// The constructor registered here builds an empty message. ProtocolBase as the parent
		// links in the members bound on the base protocol type.
		createTypeMetatable(l, new LuaCSFunction(constructor), typeof(C3036_GC_GIVE_UP_STRONGHOLD), typeof(Net.Package.ProtocolBase));
	}
}

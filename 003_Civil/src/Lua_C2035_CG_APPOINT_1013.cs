/*
 * Makes the C2035_CG_APPOINT_1013 protocol message usable from Lua through SLua, so scripts can
 * create one and read or write its playerId and job fields. reg builds the Lua-side type: it opens
 * the type table, attaches each getter and setter pair as an instance property, then finishes the
 * metatable with the constructor and ProtocolBase as base type. Each callback takes the Lua state
 * pointer, reads its inputs from the Lua stack and returns how many values it pushed back.
 */
using System;
using Net.Package;
using Config;

public class Lua_C2035_CG_APPOINT_1013 :SLua.LuaObject
{
	public Lua_C2035_CG_APPOINT_1013() {}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			C2035_CG_APPOINT_1013 data = new C2035_CG_APPOINT_1013();
			SLua.LuaObject.pushValue(l, data);
			return 1;
		}
		catch(Exception e)
		{
			// luaL_error raises a Lua error carrying the exception text, so the script sees a Lua
			// error instead of an unhandled .NET exception; the return after it only satisfies the
			// compiler.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_playerId(IntPtr l)
	{
		try
		{
			C2035_CG_APPOINT_1013 data = (C2035_CG_APPOINT_1013)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, data.playerId);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_playerId(IntPtr l)
	{
		try
		{
			C2035_CG_APPOINT_1013 arg0 = (C2035_CG_APPOINT_1013)SLua.LuaObject.checkSelf(l);
			System.Int64 v2;
			// Argument 1 is the message itself, found by checkSelf, and argument 2 is the new
			// value, converted here to Int64.
			SLua.LuaObject.checkType(l, 2, out v2);
			arg0.playerId=v2;
			// Returns 0 because a setter pushes nothing back to Lua.
			return 0;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_job(IntPtr l)
	{
		try
		{
			C2035_CG_APPOINT_1013 data = (C2035_CG_APPOINT_1013)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, data.job);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_job(IntPtr l)
	{
		try
		{
			C2035_CG_APPOINT_1013 arg0 = (C2035_CG_APPOINT_1013)SLua.LuaObject.checkSelf(l);
			System.Byte v2;
			SLua.LuaObject.checkType(l, 2, out v2);
			arg0.job=v2;
			return 0;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "C2035_CG_APPOINT_1013");
		// The final true registers the property on instances rather than on the type table.
		SLua.LuaObject.addMember(l, "playerId", get_playerId, set_playerId, true);
		SLua.LuaObject.addMember(l, "job", get_job, set_job, true);
		// Must come after the addMember calls, which fill the table that getTypeTable opened.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2035_CG_APPOINT_1013),typeof(ProtocolBase));
	}
}

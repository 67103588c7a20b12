/*
 * Exposes the C2035_CG_GANG_EXIT_AND_APPLY_1093 message to Lua with a constructor and a read-write
 * Int64 gangId property. reg opens the type table, attaches the gangId getter and setter as an
 * instance member, and finishes the metatable with ProtocolBase as base type. Any exception in a
 * callback is raised to the script as a Lua error.
 */
using System;
using Net.Package;
using Config;

public class Lua_C2035_CG_GANG_EXIT_AND_APPLY_1093 :SLua.LuaObject
{
	public Lua_C2035_CG_GANG_EXIT_AND_APPLY_1093() {}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_EXIT_AND_APPLY_1093 data = new C2035_CG_GANG_EXIT_AND_APPLY_1093();
			SLua.LuaObject.pushValue(l, data);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_gangId(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_EXIT_AND_APPLY_1093 data = (C2035_CG_GANG_EXIT_AND_APPLY_1093)SLua.LuaObject.checkSelf(l);
			// Pushes gangId and returns 1 to tell Lua one result is on the stack.
			SLua.LuaObject.pushValue(l, data.gangId);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangId(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_EXIT_AND_APPLY_1093 arg0 = (C2035_CG_GANG_EXIT_AND_APPLY_1093)SLua.LuaObject.checkSelf(l);
			System.Int64 v2;
			// Argument 2 is converted to Int64; argument 1 is the message taken by checkSelf.
			SLua.LuaObject.checkType(l, 2, out v2);
			arg0.gangId=v2;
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
		SLua.LuaObject.getTypeTable(l, "C2035_CG_GANG_EXIT_AND_APPLY_1093");
		// Binds Lua's gangId property to the callbacks above.
		SLua.LuaObject.addMember(l, "gangId", get_gangId, set_gangId, true);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2035_CG_GANG_EXIT_AND_APPLY_1093),typeof(ProtocolBase));
	}
}

/*
 * Makes the C2035_CG_CANCEL_APPLY_GANG_1081 message creatable from Lua and exposes its Int64 id as
 * a read-write property. reg opens the type table, adds the id getter and setter as an instance
 * member, and closes with the constructor and ProtocolBase as base type. Failures in any callback
 * come back to the script as Lua errors.
 */
using System;
using Net.Package;
using Config;

public class Lua_C2035_CG_CANCEL_APPLY_GANG_1081 :SLua.LuaObject
{
	public Lua_C2035_CG_CANCEL_APPLY_GANG_1081() {}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			C2035_CG_CANCEL_APPLY_GANG_1081 data = new C2035_CG_CANCEL_APPLY_GANG_1081();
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
	static public int get_id(IntPtr l)
	{
		try
		{
			C2035_CG_CANCEL_APPLY_GANG_1081 data = (C2035_CG_CANCEL_APPLY_GANG_1081)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, data.id);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_id(IntPtr l)
	{
		try
		{
			C2035_CG_CANCEL_APPLY_GANG_1081 arg0 = (C2035_CG_CANCEL_APPLY_GANG_1081)SLua.LuaObject.checkSelf(l);
			System.Int64 v2;
			// Reads argument 2 as Int64; argument 1 is the message, taken by checkSelf.
			SLua.LuaObject.checkType(l, 2, out v2);
			arg0.id=v2;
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
		SLua.LuaObject.getTypeTable(l, "C2035_CG_CANCEL_APPLY_GANG_1081");
		// Maps Lua's id property to get_id for reads and set_id for writes.
		SLua.LuaObject.addMember(l, "id", get_id, set_id, true);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2035_CG_CANCEL_APPLY_GANG_1081),typeof(ProtocolBase));
	}
}

/*
 * Lets Lua create a C2035_CG_CANCEL_GANG_DISMISS_1041 message; it registers only a constructor, so
 * scripts get a message with no fields of its own besides what ProtocolBase supplies.
 */
using System;
using Net.Package;
using Config;

public class Lua_C2035_CG_CANCEL_GANG_DISMISS_1041 :SLua.LuaObject
{
	public Lua_C2035_CG_CANCEL_GANG_DISMISS_1041() {}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			C2035_CG_CANCEL_GANG_DISMISS_1041 data = new C2035_CG_CANCEL_GANG_DISMISS_1041();
			SLua.LuaObject.pushValue(l, data);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "C2035_CG_CANCEL_GANG_DISMISS_1041");
		// ProtocolBase is given as base type, so base members stay reachable from Lua.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2035_CG_CANCEL_GANG_DISMISS_1041),typeof(ProtocolBase));
	}
}

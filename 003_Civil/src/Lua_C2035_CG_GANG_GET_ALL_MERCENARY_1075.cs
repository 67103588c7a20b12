/*
 * Lets Lua construct a C2035_CG_GANG_GET_ALL_MERCENARY_1075 message; reg binds only the
 * constructor and sets ProtocolBase as base type, so the message carries no script-visible fields
 * of its own.
 */
using System;
using Net.Package;
using Config;

public class Lua_C2035_CG_GANG_GET_ALL_MERCENARY_1075 :SLua.LuaObject
{
	public Lua_C2035_CG_GANG_GET_ALL_MERCENARY_1075() {}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_GET_ALL_MERCENARY_1075 data = new C2035_CG_GANG_GET_ALL_MERCENARY_1075();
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
		SLua.LuaObject.getTypeTable(l, "C2035_CG_GANG_GET_ALL_MERCENARY_1075");
		// Finishes the type table opened above, after which Lua can call the constructor.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2035_CG_GANG_GET_ALL_MERCENARY_1075),typeof(ProtocolBase));
	}
}

/*
 * Exposes only a constructor for C2077_CG_GET_PVP_OPEN_INFO_1001 to Lua; reg names the type table
 * after the class and sets Net.Package.ProtocolBase as its base through createTypeMetatable.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2077_CG_GET_PVP_OPEN_INFO_1001 : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			C2077_CG_GET_PVP_OPEN_INFO_1001 o = new C2077_CG_GET_PVP_OPEN_INFO_1001();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		getTypeTable(l, "C2077_CG_GET_PVP_OPEN_INFO_1001");
		createTypeMetatable(l, constructor, typeof(C2077_CG_GET_PVP_OPEN_INFO_1001), typeof(Net.Package.ProtocolBase));
	}
}

/*
 * Makes C2077_CG_GET_FAIR_PLAY_INFO_1003 constructible from Lua; reg adds no members and registers
 * only the constructor, with Net.Package.ProtocolBase as the base type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2077_CG_GET_FAIR_PLAY_INFO_1003 : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			C2077_CG_GET_FAIR_PLAY_INFO_1003 o = new C2077_CG_GET_FAIR_PLAY_INFO_1003();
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
		getTypeTable(l, "C2077_CG_GET_FAIR_PLAY_INFO_1003");
		createTypeMetatable(l, constructor, typeof(C2077_CG_GET_FAIR_PLAY_INFO_1003), typeof(Net.Package.ProtocolBase));
	}
}

/*
 * Registers C2077_CG_GET_FAIR_PLAY_GOODS_1019 with Lua so scripts can construct it; reg adds no
 * properties of its own, only the Net.Package.ProtocolBase link set in createTypeMetatable.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2077_CG_GET_FAIR_PLAY_GOODS_1019 : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			C2077_CG_GET_FAIR_PLAY_GOODS_1019 o = new C2077_CG_GET_FAIR_PLAY_GOODS_1019();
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
		getTypeTable(l, "C2077_CG_GET_FAIR_PLAY_GOODS_1019");
		createTypeMetatable(l, constructor, typeof(C2077_CG_GET_FAIR_PLAY_GOODS_1019), typeof(Net.Package.ProtocolBase));
	}
}

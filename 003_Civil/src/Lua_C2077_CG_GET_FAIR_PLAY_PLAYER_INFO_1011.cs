/*
 * Registers C2077_CG_GET_FAIR_PLAY_PLAYER_INFO_1011 for Lua with just a constructor. The
 * constructor pushes a new instance and returns 1 for that one result, or raises a Lua error if
 * construction throws.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2077_CG_GET_FAIR_PLAY_PLAYER_INFO_1011 : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			C2077_CG_GET_FAIR_PLAY_PLAYER_INFO_1011 o = new C2077_CG_GET_FAIR_PLAY_PLAYER_INFO_1011();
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
		getTypeTable(l, "C2077_CG_GET_FAIR_PLAY_PLAYER_INFO_1011");
		createTypeMetatable(l, constructor, typeof(C2077_CG_GET_FAIR_PLAY_PLAYER_INFO_1011), typeof(Net.Package.ProtocolBase));
	}
}

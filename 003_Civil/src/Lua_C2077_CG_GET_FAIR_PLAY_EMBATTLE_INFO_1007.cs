/*
 * Gives Lua a constructor for C2077_CG_GET_FAIR_PLAY_EMBATTLE_INFO_1007 and get and set callbacks
 * for its int type field. reg registers them all under the class name, with
 * Net.Package.ProtocolBase as parent.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2077_CG_GET_FAIR_PLAY_EMBATTLE_INFO_1007 : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			C2077_CG_GET_FAIR_PLAY_EMBATTLE_INFO_1007 o = new C2077_CG_GET_FAIR_PLAY_EMBATTLE_INFO_1007();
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
	public static int get_type(IntPtr l)
	{
		try
		{
			C2077_CG_GET_FAIR_PLAY_EMBATTLE_INFO_1007 self = (C2077_CG_GET_FAIR_PLAY_EMBATTLE_INFO_1007)checkSelf(l);
			pushValue(l, self.type);
			// The returned count is how many values were pushed for Lua to take as results: one
			// here, and none from the setter.
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_type(IntPtr l)
	{
		try
		{
			C2077_CG_GET_FAIR_PLAY_EMBATTLE_INFO_1007 self = (C2077_CG_GET_FAIR_PLAY_EMBATTLE_INFO_1007)checkSelf(l);
			int value;
			checkType(l, 2, out value);
			// The assignment goes straight to the field with no range check, so any int is kept.
			self.type = value;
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
		getTypeTable(l, "C2077_CG_GET_FAIR_PLAY_EMBATTLE_INFO_1007");
		addMember(l, "type", get_type, set_type, true);
		createTypeMetatable(l, constructor, typeof(C2077_CG_GET_FAIR_PLAY_EMBATTLE_INFO_1007), typeof(Net.Package.ProtocolBase));
	}
}

/*
 * Binds C2077_CG_FAIR_PLAY_MATCH_INFO_1005 for Lua with a constructor and one int property, type.
 * reg must call getTypeTable first, then addMember, then createTypeMetatable, which attaches the
 * constructor and the Net.Package.ProtocolBase base.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2077_CG_FAIR_PLAY_MATCH_INFO_1005 : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			C2077_CG_FAIR_PLAY_MATCH_INFO_1005 o = new C2077_CG_FAIR_PLAY_MATCH_INFO_1005();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			// luaL_error raises the exception text as a Lua error and does not come back here, so
			// the return 0 only satisfies the C# signature.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_type(IntPtr l)
	{
		try
		{
			C2077_CG_FAIR_PLAY_MATCH_INFO_1005 self = (C2077_CG_FAIR_PLAY_MATCH_INFO_1005)checkSelf(l);
			pushValue(l, self.type);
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
			C2077_CG_FAIR_PLAY_MATCH_INFO_1005 self = (C2077_CG_FAIR_PLAY_MATCH_INFO_1005)checkSelf(l);
			int value;
			checkType(l, 2, out value);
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
		getTypeTable(l, "C2077_CG_FAIR_PLAY_MATCH_INFO_1005");
		addMember(l, "type", get_type, set_type, true);
		createTypeMetatable(l, constructor, typeof(C2077_CG_FAIR_PLAY_MATCH_INFO_1005), typeof(Net.Package.ProtocolBase));
	}
}

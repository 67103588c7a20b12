/*
 * Lets Lua build C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015 objects and read or write two int
 * fields, type and fairPlayStrageosId. reg registers both as instance properties, then
 * createTypeMetatable attaches the constructor and Net.Package.ProtocolBase as base. The callbacks
 * catch exceptions and report them as Lua errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015 : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015 o = new C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015();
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
			C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015 self = (C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015)checkSelf(l);
			// One value is pushed, so 1 is returned as the result count.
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
			C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015 self = (C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015)checkSelf(l);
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_fairPlayStrageosId(IntPtr l)
	{
		try
		{
			C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015 self = (C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015)checkSelf(l);
			pushValue(l, self.fairPlayStrageosId);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_fairPlayStrageosId(IntPtr l)
	{
		try
		{
			C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015 self = (C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015)checkSelf(l);
			int value;
			// Slot 2 holds the assigned value. Slot 1, read by checkSelf, must hold an instance of
			// this class, or the lookup or cast throws and the catch reports it.
			checkType(l, 2, out value);
			self.fairPlayStrageosId = value;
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
		getTypeTable(l, "C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015");
		addMember(l, "type", get_type, set_type, true);
		addMember(l, "fairPlayStrageosId", get_fairPlayStrageosId, set_fairPlayStrageosId, true);
		// createTypeMetatable comes last so the type table already holds both properties when it
		// is finished.
		createTypeMetatable(l, constructor, typeof(C2077_CG_UPDATE_FAIR_PLAY_STRATEGOS_1015), typeof(Net.Package.ProtocolBase));
	}
}

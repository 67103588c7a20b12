/*
 * Exposes the C2035_CG_GANG_FAST_APPLY_1101 message to Lua with a constructor and a gangIdList
 * property holding an array of listGangId. reg opens the type table, adds the getter and setter as
 * an instance member, then creates the metatable with ProtocolBase as base type. The getter hands
 * the array out as object[]; the setter replaces the whole array.
 */
using System;
using Net.Package;
using Config;

public class Lua_C2035_CG_GANG_FAST_APPLY_1101 :SLua.LuaObject
{
	public Lua_C2035_CG_GANG_FAST_APPLY_1101() {}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_FAST_APPLY_1101 data = new C2035_CG_GANG_FAST_APPLY_1101();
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
	static public int get_gangIdList(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_FAST_APPLY_1101 data = (C2035_CG_GANG_FAST_APPLY_1101)SLua.LuaObject.checkSelf(l);
			// The array is passed as object[] so pushValue receives it as an array of objects.
			SLua.LuaObject.pushValue(l, (object[])data.gangIdList);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangIdList(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_FAST_APPLY_1101 arg0 = (C2035_CG_GANG_FAST_APPLY_1101)SLua.LuaObject.checkSelf(l);
			listGangId[] v2;
			// Converts argument 2 to a listGangId array, which then replaces the stored gangIdList
			// reference outright.
			SLua.LuaObject.checkType(l, 2, out v2);
			arg0.gangIdList=v2;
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
		SLua.LuaObject.getTypeTable(l, "C2035_CG_GANG_FAST_APPLY_1101");
		SLua.LuaObject.addMember(l, "gangIdList", get_gangIdList, set_gangIdList, true);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2035_CG_GANG_FAST_APPLY_1101),typeof(ProtocolBase));
	}
}

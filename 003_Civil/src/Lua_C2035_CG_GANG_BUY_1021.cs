/*
 * Exposes the C2035_CG_GANG_BUY_1021 message to Lua with a constructor and a read-write shopId
 * property, which is an Int16. reg opens the type table, adds the shopId getter and setter as an
 * instance member, and finishes the metatable with ProtocolBase as base type. Exceptions in the
 * callbacks reach Lua as errors.
 */
using System;
using Net.Package;
using Config;

public class Lua_C2035_CG_GANG_BUY_1021 :SLua.LuaObject
{
	public Lua_C2035_CG_GANG_BUY_1021() {}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_BUY_1021 data = new C2035_CG_GANG_BUY_1021();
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
	static public int get_shopId(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_BUY_1021 data = (C2035_CG_GANG_BUY_1021)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, data.shopId);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_shopId(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_BUY_1021 arg0 = (C2035_CG_GANG_BUY_1021)SLua.LuaObject.checkSelf(l);
			System.Int16 v2;
			// Argument 2 is converted to Int16, the width shopId is stored in.
			SLua.LuaObject.checkType(l, 2, out v2);
			arg0.shopId=v2;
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
		SLua.LuaObject.getTypeTable(l, "C2035_CG_GANG_BUY_1021");
		// Binds Lua's shopId property to the getter and setter above.
		SLua.LuaObject.addMember(l, "shopId", get_shopId, set_shopId, true);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2035_CG_GANG_BUY_1021),typeof(ProtocolBase));
	}
}

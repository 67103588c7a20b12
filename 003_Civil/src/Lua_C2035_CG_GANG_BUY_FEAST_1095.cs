/*
 * Exposes the C2035_CG_GANG_BUY_FEAST_1095 message to Lua, giving scripts a constructor and a
 * read-write Int32 feastModelId property. reg opens the type table, registers the getter and
 * setter pair on instances, then creates the metatable with ProtocolBase as base type. Getters
 * push one value, setters none, and errors surface in Lua.
 */
using System;
using Net.Package;
using Config;

public class Lua_C2035_CG_GANG_BUY_FEAST_1095 :SLua.LuaObject
{
	public Lua_C2035_CG_GANG_BUY_FEAST_1095() {}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_BUY_FEAST_1095 data = new C2035_CG_GANG_BUY_FEAST_1095();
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
	static public int get_feastModelId(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_BUY_FEAST_1095 data = (C2035_CG_GANG_BUY_FEAST_1095)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, data.feastModelId);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_feastModelId(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_BUY_FEAST_1095 arg0 = (C2035_CG_GANG_BUY_FEAST_1095)SLua.LuaObject.checkSelf(l);
			System.Int32 v2;
			// Reads argument 2 as Int32 for feastModelId; argument 1 is the message.
			SLua.LuaObject.checkType(l, 2, out v2);
			arg0.feastModelId=v2;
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
		SLua.LuaObject.getTypeTable(l, "C2035_CG_GANG_BUY_FEAST_1095");
		// Makes feastModelId an instance property backed by the two callbacks above.
		SLua.LuaObject.addMember(l, "feastModelId", get_feastModelId, set_feastModelId, true);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2035_CG_GANG_BUY_FEAST_1095),typeof(ProtocolBase));
	}
}

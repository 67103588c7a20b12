/*
 * Exposes the C2035_CG_GANG_BACK_MERCENARY_1073 message to Lua, with a constructor and a
 * read-write Int32 index property. reg opens the type table, adds the index getter and setter as
 * an instance member, then creates the metatable with ProtocolBase as base type. Every callback
 * reports failure to the script as a Lua error.
 */
using System;
using Net.Package;
using Config;

public class Lua_C2035_CG_GANG_BACK_MERCENARY_1073 :SLua.LuaObject
{
	public Lua_C2035_CG_GANG_BACK_MERCENARY_1073() {}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_BACK_MERCENARY_1073 data = new C2035_CG_GANG_BACK_MERCENARY_1073();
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
	static public int get_index(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_BACK_MERCENARY_1073 data = (C2035_CG_GANG_BACK_MERCENARY_1073)SLua.LuaObject.checkSelf(l);
			// Pushes the stored index and returns 1, the number of results.
			SLua.LuaObject.pushValue(l, data.index);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_index(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_BACK_MERCENARY_1073 arg0 = (C2035_CG_GANG_BACK_MERCENARY_1073)SLua.LuaObject.checkSelf(l);
			System.Int32 v2;
			// Converts argument 2 to Int32; argument 1 is the message, found by checkSelf.
			SLua.LuaObject.checkType(l, 2, out v2);
			arg0.index=v2;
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
		SLua.LuaObject.getTypeTable(l, "C2035_CG_GANG_BACK_MERCENARY_1073");
		// Registers index on instances, reading through get_index and writing through set_index.
		SLua.LuaObject.addMember(l, "index", get_index, set_index, true);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2035_CG_GANG_BACK_MERCENARY_1073),typeof(ProtocolBase));
	}
}

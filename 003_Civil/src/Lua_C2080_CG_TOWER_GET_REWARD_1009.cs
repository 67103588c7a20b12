/*
 * Lets Lua create a tower reward request and read or write its level field. Both accessors resolve
 * the object from stack slot 1, and errors come back to Lua with the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2080_CG_TOWER_GET_REWARD_1009 : LuaObject
{
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var v = new C2080_CG_TOWER_GET_REWARD_1009();
			pushValue(l, v);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_level(IntPtr l)
	{
		try
		{
			C2080_CG_TOWER_GET_REWARD_1009 self = (C2080_CG_TOWER_GET_REWARD_1009)checkSelf(l);
			// Leaves the level on the stack as the single result.
			pushValue(l, self.level);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_level(IntPtr l)
	{
		try
		{
			C2080_CG_TOWER_GET_REWARD_1009 self = (C2080_CG_TOWER_GET_REWARD_1009)checkSelf(l);
			System.Int32 v;
			// Reads the new level from argument slot 2 as an Int32. Setters return 0 because they
			// push nothing.
			checkType(l, 2, out v);
			self.level = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	static public void reg(IntPtr l)
	{
		getTypeTable(l,"C2080_CG_TOWER_GET_REWARD_1009");
		addMember(l,"level",get_level,set_level,true);
		// The constructor and the ProtocolBase parent complete the type's registration.
		createTypeMetatable(l,constructor, typeof(C2080_CG_TOWER_GET_REWARD_1009),typeof(Net.Package.ProtocolBase));
	}
}

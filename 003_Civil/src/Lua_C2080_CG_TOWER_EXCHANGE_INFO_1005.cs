/*
 * Gives Lua a constructor for the exchange info request and a single read-write level field. Both
 * callbacks take the object from stack slot 1, and exceptions are turned into Lua errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2080_CG_TOWER_EXCHANGE_INFO_1005 : LuaObject
{
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var v = new C2080_CG_TOWER_EXCHANGE_INFO_1005();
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
			C2080_CG_TOWER_EXCHANGE_INFO_1005 self = (C2080_CG_TOWER_EXCHANGE_INFO_1005)checkSelf(l);
			// Pushes the stored level as the one return value, which is why the method returns 1.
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
			C2080_CG_TOWER_EXCHANGE_INFO_1005 self = (C2080_CG_TOWER_EXCHANGE_INFO_1005)checkSelf(l);
			System.Int32 v;
			// Reads the new level from slot 2 as a 32-bit integer before assigning it.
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
		getTypeTable(l,"C2080_CG_TOWER_EXCHANGE_INFO_1005");
		addMember(l,"level",get_level,set_level,true);
		// Links the type to ProtocolBase and installs constructor as its Lua factory.
		createTypeMetatable(l,constructor, typeof(C2080_CG_TOWER_EXCHANGE_INFO_1005),typeof(Net.Package.ProtocolBase));
	}
}

/*
 * Binds the tower battle info request to Lua with read-write level and difficulty fields and no
 * CmdKey member. Lua creates an instance through constructor, then sets the fields through the
 * setters. Each setter reads the object from stack slot 1 and the value from slot 2. All callbacks
 * convert exceptions into Lua errors carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2080_CG_TOWER_GET_BATTLE_INFO_1003 : LuaObject
{
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var v = new C2080_CG_TOWER_GET_BATTLE_INFO_1003();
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
			C2080_CG_TOWER_GET_BATTLE_INFO_1003 self = (C2080_CG_TOWER_GET_BATTLE_INFO_1003)checkSelf(l);
			// Returns 1 because exactly one value, the current level, is left on the stack.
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
			C2080_CG_TOWER_GET_BATTLE_INFO_1003 self = (C2080_CG_TOWER_GET_BATTLE_INFO_1003)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			// Slot 2 holds the new level as a 32-bit integer, and no value is returned to Lua.
			self.level = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_difficulty(IntPtr l)
	{
		try
		{
			C2080_CG_TOWER_GET_BATTLE_INFO_1003 self = (C2080_CG_TOWER_GET_BATTLE_INFO_1003)checkSelf(l);
			pushValue(l, self.difficulty);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_difficulty(IntPtr l)
	{
		try
		{
			C2080_CG_TOWER_GET_BATTLE_INFO_1003 self = (C2080_CG_TOWER_GET_BATTLE_INFO_1003)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			// difficulty follows the same Int32 path as level: it is read from slot 2 and stored
			// on the instance.
			self.difficulty = v;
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
		getTypeTable(l,"C2080_CG_TOWER_GET_BATTLE_INFO_1003");
		addMember(l,"level",get_level,set_level,true);
		addMember(l,"difficulty",get_difficulty,set_difficulty,true);
		// Both fields are instance members, hence the true flags above. ProtocolBase is set as the
		// parent type.
		createTypeMetatable(l,constructor, typeof(C2080_CG_TOWER_GET_BATTLE_INFO_1003),typeof(Net.Package.ProtocolBase));
	}
}

/*
 * Lets Lua build and fill a tower exchange request. reg exposes level and klasse as read-write
 * instance members. Unlike the GC bindings, it registers no CmdKey, so Lua sees only these two
 * fields plus whatever ProtocolBase contributes. Each callback locates the object in stack slot 1
 * and converts values to and from 32-bit integers.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2080_CG_TOWER_EXCHANGE_1007 : LuaObject
{
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var v = new C2080_CG_TOWER_EXCHANGE_1007();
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
			C2080_CG_TOWER_EXCHANGE_1007 self = (C2080_CG_TOWER_EXCHANGE_1007)checkSelf(l);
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
			C2080_CG_TOWER_EXCHANGE_1007 self = (C2080_CG_TOWER_EXCHANGE_1007)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			// The object comes from slot 1 and the 32-bit value from slot 2. The setter returns 0
			// because it leaves no result on the stack.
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
	static public int get_klasse(IntPtr l)
	{
		try
		{
			C2080_CG_TOWER_EXCHANGE_1007 self = (C2080_CG_TOWER_EXCHANGE_1007)checkSelf(l);
			pushValue(l, self.klasse);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_klasse(IntPtr l)
	{
		try
		{
			C2080_CG_TOWER_EXCHANGE_1007 self = (C2080_CG_TOWER_EXCHANGE_1007)checkSelf(l);
			System.Int32 v;
			// klasse is handled exactly like level: it is read as an Int32 from slot 2 and stored
			// on the instance.
			checkType(l, 2, out v);
			self.klasse = v;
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
		getTypeTable(l,"C2080_CG_TOWER_EXCHANGE_1007");
		addMember(l,"level",get_level,set_level,true);
		addMember(l,"klasse",get_klasse,set_klasse,true);
		// Registers the constructor Lua uses to create the request, with ProtocolBase as its
		// parent.
		createTypeMetatable(l,constructor, typeof(C2080_CG_TOWER_EXCHANGE_1007),typeof(Net.Package.ProtocolBase));
	}
}

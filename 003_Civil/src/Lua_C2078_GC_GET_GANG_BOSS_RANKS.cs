/*
 * Binds the rank message to Lua with the same pattern. reg publishes a read-only CmdKey on the
 * type, plus a read-write status and gangBossRankList on each instance. Each instance callback
 * reads the object from stack slot 1 and moves one value to or from the Lua stack. A failure
 * inside any callback is reported to Lua as an error that carries the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2078_GC_GET_GANG_BOSS_RANKS : LuaObject
{
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var v = new C2078_GC_GET_GANG_BOSS_RANKS();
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
	static public int get_CmdKey(IntPtr l)
	{
		try
		{

			// There is no self lookup here because CmdKey is static, so this works even when Lua
			// calls it on the type table.
			pushValue(l, C2078_GC_GET_GANG_BOSS_RANKS.CmdKey);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_status(IntPtr l)
	{
		try
		{
			C2078_GC_GET_GANG_BOSS_RANKS self = (C2078_GC_GET_GANG_BOSS_RANKS)checkSelf(l);
			pushValue(l, self.status);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_status(IntPtr l)
	{
		try
		{
			C2078_GC_GET_GANG_BOSS_RANKS self = (C2078_GC_GET_GANG_BOSS_RANKS)checkSelf(l);
			System.Int16 v;
			// The new status is read from slot 2 as a 16-bit integer. Nothing is pushed back, so
			// the method returns 0.
			checkType(l, 2, out v);
			self.status = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_gangBossRankList(IntPtr l)
	{
		try
		{
			C2078_GC_GET_GANG_BOSS_RANKS self = (C2078_GC_GET_GANG_BOSS_RANKS)checkSelf(l);
			pushValue(l, self.gangBossRankList);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gangBossRankList(IntPtr l)
	{
		try
		{
			C2078_GC_GET_GANG_BOSS_RANKS self = (C2078_GC_GET_GANG_BOSS_RANKS)checkSelf(l);
			listGangBossRank[] v;
			// The Lua value is converted to a listGangBossRank array, which replaces the whole
			// list; nothing is merged into the old one.
			checkType(l, 2, out v);
			self.gangBossRankList = v;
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
		getTypeTable(l,"C2078_GC_GET_GANG_BOSS_RANKS");
		addMember(l,"CmdKey",get_CmdKey,null,false);
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"gangBossRankList",get_gangBossRankList,set_gangBossRankList,true);
		// Gives Lua a constructor for new instances and places the type under ProtocolBase.
		createTypeMetatable(l,constructor, typeof(C2078_GC_GET_GANG_BOSS_RANKS),typeof(Net.Package.ProtocolBase));
	}
}

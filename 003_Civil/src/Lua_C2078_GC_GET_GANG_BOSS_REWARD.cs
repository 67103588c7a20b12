/*
 * Makes the reward message readable and writable from Lua. reg registers CmdKey as a read-only
 * static member, and status and bossId as instance members with getters and setters. Each instance
 * callback pulls the object from stack slot 1 before reading or writing the field. Any exception
 * becomes a Lua error instead of crossing into native code.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2078_GC_GET_GANG_BOSS_REWARD : LuaObject
{
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var v = new C2078_GC_GET_GANG_BOSS_REWARD();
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

			// CmdKey is read straight from the type, so Lua needs no instance to get it.
			pushValue(l, C2078_GC_GET_GANG_BOSS_REWARD.CmdKey);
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
			C2078_GC_GET_GANG_BOSS_REWARD self = (C2078_GC_GET_GANG_BOSS_REWARD)checkSelf(l);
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
			C2078_GC_GET_GANG_BOSS_REWARD self = (C2078_GC_GET_GANG_BOSS_REWARD)checkSelf(l);
			System.Int16 v;
			// status is a 16-bit integer, so the value in slot 2 is read into an Int16 before it
			// is stored.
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
	static public int get_bossId(IntPtr l)
	{
		try
		{
			C2078_GC_GET_GANG_BOSS_REWARD self = (C2078_GC_GET_GANG_BOSS_REWARD)checkSelf(l);
			pushValue(l, self.bossId);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_bossId(IntPtr l)
	{
		try
		{
			C2078_GC_GET_GANG_BOSS_REWARD self = (C2078_GC_GET_GANG_BOSS_REWARD)checkSelf(l);
			System.Int32 v;
			// bossId is read as a 32-bit integer from slot 2, the argument after the object
			// itself.
			checkType(l, 2, out v);
			self.bossId = v;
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
		getTypeTable(l,"C2078_GC_GET_GANG_BOSS_REWARD");
		addMember(l,"CmdKey",get_CmdKey,null,false);
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"bossId",get_bossId,set_bossId,true);
		// Finishes the type with its Lua-side constructor and ProtocolBase as the parent.
		createTypeMetatable(l,constructor, typeof(C2078_GC_GET_GANG_BOSS_REWARD),typeof(Net.Package.ProtocolBase));
	}
}

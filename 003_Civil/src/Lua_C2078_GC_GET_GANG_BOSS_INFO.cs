/*
 * Exposes a network message's fields to Lua scripts through SLua. reg builds a Lua type table
 * named after the message, wires each field to a getter and a setter callback, and links the table
 * under ProtocolBase so Lua also reaches the base type's members. Every callback follows the same
 * path: it takes the target object from the Lua stack, moves one value between that object and the
 * stack, and returns the number of values it left for Lua. Exceptions are caught and turned into
 * Lua errors rather than left to escape into the native Lua runtime.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2078_GC_GET_GANG_BOSS_INFO : LuaObject
{
	
	/// <summary>
	/// The attribute lets native Lua call this static method through a function pointer under
	/// ahead-of-time compilation. The method creates a fresh message and pushes it as its one
	/// return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			var v = new C2078_GC_GET_GANG_BOSS_INFO();
			pushValue(l, v);
			return 1;
		}
		catch (Exception e)
		{
			// luaL_error raises a Lua error with the full exception text. Under the Lua C API it
			// does not return normally, so the 0 below only gives C# a return on every path.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CmdKey(IntPtr l)
	{
		try
		{

			// CmdKey belongs to the type rather than to an instance, so there is no checkSelf call
			// and Lua can read it without an object.
			pushValue(l, C2078_GC_GET_GANG_BOSS_INFO.CmdKey);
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
			// checkSelf takes the object from stack slot 1, so Lua must call this with the
			// instance as the receiver.
			C2078_GC_GET_GANG_BOSS_INFO self = (C2078_GC_GET_GANG_BOSS_INFO)checkSelf(l);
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
			C2078_GC_GET_GANG_BOSS_INFO self = (C2078_GC_GET_GANG_BOSS_INFO)checkSelf(l);
			System.Int16 v;
			// Slot 1 holds the object and slot 2 the new value, read here as a 16-bit integer.
			// Setters push nothing back, hence the return of 0.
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
	static public int get_leftCount(IntPtr l)
	{
		try
		{
			C2078_GC_GET_GANG_BOSS_INFO self = (C2078_GC_GET_GANG_BOSS_INFO)checkSelf(l);
			pushValue(l, self.leftCount);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_leftCount(IntPtr l)
	{
		try
		{
			C2078_GC_GET_GANG_BOSS_INFO self = (C2078_GC_GET_GANG_BOSS_INFO)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.leftCount = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_attackCdEndTime(IntPtr l)
	{
		try
		{
			C2078_GC_GET_GANG_BOSS_INFO self = (C2078_GC_GET_GANG_BOSS_INFO)checkSelf(l);
			pushValue(l, self.attackCdEndTime);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_attackCdEndTime(IntPtr l)
	{
		try
		{
			C2078_GC_GET_GANG_BOSS_INFO self = (C2078_GC_GET_GANG_BOSS_INFO)checkSelf(l);
			System.Int64 v;
			checkType(l, 2, out v);
			self.attackCdEndTime = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_gangBossList(IntPtr l)
	{
		try
		{
			C2078_GC_GET_GANG_BOSS_INFO self = (C2078_GC_GET_GANG_BOSS_INFO)checkSelf(l);
			pushValue(l, self.gangBossList);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gangBossList(IntPtr l)
	{
		try
		{
			C2078_GC_GET_GANG_BOSS_INFO self = (C2078_GC_GET_GANG_BOSS_INFO)checkSelf(l);
			listGangBoss[] v;
			// The Lua value in slot 2 is converted to a listGangBoss array, which then replaces
			// the whole field.
			checkType(l, 2, out v);
			self.gangBossList = v;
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
		getTypeTable(l,"C2078_GC_GET_GANG_BOSS_INFO");
		addMember(l,"CmdKey",get_CmdKey,null,false);
		// The final true marks members reached through an instance. CmdKey above is registered
		// with false and no setter, which makes it a read-only value on the type itself.
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"leftCount",get_leftCount,set_leftCount,true);
		addMember(l,"attackCdEndTime",get_attackCdEndTime,set_attackCdEndTime,true);
		addMember(l,"gangBossList",get_gangBossList,set_gangBossList,true);
		// constructor becomes the function Lua calls to create an instance, and ProtocolBase is
		// named as the parent type.
		createTypeMetatable(l,constructor, typeof(C2078_GC_GET_GANG_BOSS_INFO),typeof(Net.Package.ProtocolBase));
	}
}

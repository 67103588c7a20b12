/*
 * Makes the listChaos type usable from Lua through SLua, so scripts can create instances and read
 * or write chaos_id, section_id, state and star as plain properties. reg builds the binding: it
 * opens the type table, attaches one getter/setter pair per field, then turns the table into a
 * metatable with ProtocolBase as parent. Every callback reads its arguments from the Lua stack and
 * returns how many values it pushed. A C# exception becomes a Lua error that carries the exception
 * text.
 */
using System;
using System.Net.Sockets;
using System.Collections.Concurrent;
using LuaInterface;
using SLua;
using Net.Package;
public class Lua_listChaos : LuaObject
{
	/// <summary>
	/// Registered by reg as the Lua-side constructor. It pushes one new listChaos with default
	/// field values and reports that single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			listChaos o;
			o = new listChaos();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e)
		{
			// The full exception text, with type and stack trace, goes to the script as a Lua
			// error instead of escaping into native code.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_chaos_id(IntPtr l)
	{
		try
		{
			// checkSelf reads the instance from stack slot 1. If anything else is there, it throws
			// and control reaches the catch below.
			listChaos self = (listChaos)checkSelf(l);
			pushValue(l, self.chaos_id);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_chaos_id(IntPtr l)
	{
		try
		{
			listChaos self = (listChaos)checkSelf(l);
			System.Int32 v;
			// The new value sits in slot 2, after the instance. If checkType throws, the field
			// keeps its old value.
			checkType(l, 2, out v);
			self.chaos_id = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_section_id(IntPtr l)
	{
		try
		{
			listChaos self = (listChaos)checkSelf(l);
			pushValue(l, self.section_id);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_section_id(IntPtr l)
	{
		try
		{
			listChaos self = (listChaos)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.section_id = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_state(IntPtr l)
	{
		try
		{
			listChaos self = (listChaos)checkSelf(l);
			pushValue(l, self.state);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_state(IntPtr l)
	{
		try
		{
			listChaos self = (listChaos)checkSelf(l);
			System.Byte v;
			// state is a byte field, so scripts should pass a number from 0 to 255.
			checkType(l, 2, out v);
			self.state = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_star(IntPtr l)
	{
		try
		{
			listChaos self = (listChaos)checkSelf(l);
			pushValue(l, self.star);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_star(IntPtr l)
	{
		try
		{
			listChaos self = (listChaos)checkSelf(l);
			System.Byte v;
			checkType(l, 2, out v);
			self.star = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l)
	{
		// getTypeTable must run first, so that the addMember calls fill the open table, and
		// createTypeMetatable must run last. The true flag makes each member per-instance.
		getTypeTable(l,"listChaos");
		addMember(l,"chaos_id",get_chaos_id,set_chaos_id,true);
		addMember(l,"section_id",get_section_id,set_section_id,true);
		addMember(l,"state",get_state,set_state,true);
		addMember(l,"star",get_star,set_star,true);
		createTypeMetatable(l,constructor, typeof(listChaos),typeof(ProtocolBase));
	}
}

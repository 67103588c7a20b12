/*
 * Binds listCityDungeon for Lua scripts: a constructor plus read/write properties id, an integer,
 * and star, a byte. reg opens the type table, adds both pairs, then calls createTypeMetatable with
 * ProtocolBase as parent. Every callback converts exceptions into Lua errors.
 */
using System;
using System.Net.Sockets;
using System.Collections.Concurrent;
using LuaInterface;
using SLua;
using Net.Package;
public class Lua_listCityDungeon : LuaObject
{
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			listCityDungeon o;
			o = new listCityDungeon();
			// Pushes the new object as the single return value, so Lua gets back one userdata.
			pushValue(l, o);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_id(IntPtr l)
	{
		try
		{
			listCityDungeon self = (listCityDungeon)checkSelf(l);
			pushValue(l, self.id);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_id(IntPtr l)
	{
		try
		{
			listCityDungeon self = (listCityDungeon)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.id = v;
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
			// Reads the instance from stack slot 1; the value pushed below is the byte field star.
			listCityDungeon self = (listCityDungeon)checkSelf(l);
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
			listCityDungeon self = (listCityDungeon)checkSelf(l);
			System.Byte v;
			// star is a byte, so only values from 0 to 255 fit. The value is taken from slot 2.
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
		// Registers id and star, then builds the metatable. These steps must run in this order.
		getTypeTable(l,"listCityDungeon");
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"star",get_star,set_star,true);
		createTypeMetatable(l,constructor, typeof(listCityDungeon),typeof(ProtocolBase));
	}
}

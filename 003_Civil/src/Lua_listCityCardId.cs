/*
 * Lets Lua create listCityCardId objects and get or set their two integer fields, cardId and
 * vitality. reg opens the type table, adds both accessor pairs as instance members, and finishes
 * with a metatable whose parent is ProtocolBase. Each accessor reads the instance from stack slot
 * 1 and any new value from slot 2. Failures are passed back as Lua errors.
 */
using System;
using System.Net.Sockets;
using System.Collections.Concurrent;
using LuaInterface;
using SLua;
using Net.Package;
public class Lua_listCityCardId : LuaObject
{
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			listCityCardId o;
			o = new listCityCardId();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e)
		{
			// Raises the failure as a Lua error using the exception text, so the script sees it
			// rather than the host.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_cardId(IntPtr l)
	{
		try
		{
			// A null or wrong-typed self makes checkSelf throw, so execution reaches the catch
			// with nothing pushed.
			listCityCardId self = (listCityCardId)checkSelf(l);
			pushValue(l, self.cardId);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_cardId(IntPtr l)
	{
		try
		{
			listCityCardId self = (listCityCardId)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.cardId = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_vitality(IntPtr l)
	{
		try
		{
			listCityCardId self = (listCityCardId)checkSelf(l);
			pushValue(l, self.vitality);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_vitality(IntPtr l)
	{
		try
		{
			listCityCardId self = (listCityCardId)checkSelf(l);
			// vitality is read as a 32-bit integer. A non-numeric argument throws before the
			// assignment, leaving the field unchanged.
			System.Int32 v;
			checkType(l, 2, out v);
			self.vitality = v;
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
		// Adds cardId and vitality as instance properties, then passes listCityCardId and
		// ProtocolBase to build the metatable and parent chain.
		getTypeTable(l,"listCityCardId");
		addMember(l,"cardId",get_cardId,set_cardId,true);
		addMember(l,"vitality",get_vitality,set_vitality,true);
		createTypeMetatable(l,constructor, typeof(listCityCardId),typeof(ProtocolBase));
	}
}

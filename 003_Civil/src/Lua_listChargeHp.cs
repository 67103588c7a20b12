/*
 * Binds listChargeHp, a ProtocolBase subtype with one integer field, reduceHp, so Lua can
 * construct it and read or write that field.
 */
using System;
using System.Net.Sockets;
using System.Collections.Concurrent;
using LuaInterface;
using SLua;
using Net.Package;
public class Lua_listChargeHp : LuaObject
{
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			listChargeHp o;
			o = new listChargeHp();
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
	static public int get_reduceHp(IntPtr l)
	{
		try
		{
			listChargeHp self = (listChargeHp)checkSelf(l);
			pushValue(l, self.reduceHp);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_reduceHp(IntPtr l)
	{
		try
		{
			// The instance comes from stack slot 1. A wrong or missing self throws and is reported
			// as a Lua error.
			listChargeHp self = (listChargeHp)checkSelf(l);
			System.Int32 v;
			// The assigned value is read from slot 2 as a 32-bit integer, so the setter pushes
			// nothing and returns 0.
			checkType(l, 2, out v);
			self.reduceHp = v;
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
		getTypeTable(l,"listChargeHp");
		addMember(l,"reduceHp",get_reduceHp,set_reduceHp,true);
		createTypeMetatable(l,constructor, typeof(listChargeHp),typeof(ProtocolBase));
	}
}

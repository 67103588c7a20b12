/*
 * Binds C2035_GC_GET_SHOP to Lua with SLua: reg registers the constant CmdKey and the status,
 * gangCoin, crystal and goodsList fields on the class's type table, then creates the metatable
 * with a constructor and ProtocolBase as parent type. Each callback reads its arguments from the
 * Lua stack, returns the count of values it pushed, and reports exceptions as Lua errors.
 */
using System;
using LuaInterface;
using SLua;
using Config;
using DestMath;
using GameNet;
using Net;
using Net.ModelInfo;
using Net.Package;
using Net.Protocol;
using UnityEngine;
public class Lua_C2035_GC_GET_SHOP : LuaObject {
	public Lua_C2035_GC_GET_SHOP() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			C2035_GC_GET_SHOP o;
			// The new instance has goodsList null until something assigns it.
			o = new C2035_GC_GET_SHOP();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CmdKey(IntPtr l) {
		try {
			// Static constant, so no object is taken from the stack.
			pushValue(l,C2035_GC_GET_SHOP.CmdKey);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_status(IntPtr l) {
		try {
			C2035_GC_GET_SHOP self=(C2035_GC_GET_SHOP)checkSelf(l);
			pushValue(l,self.status);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_status(IntPtr l) {
		try {
			C2035_GC_GET_SHOP self=(C2035_GC_GET_SHOP)checkSelf(l);
			short v;
			// Argument 2 is the new value; slot 1 holds the instance returned by checkSelf.
			checkType(l,2,out v);
			self.status=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_gangCoin(IntPtr l) {
		try {
			C2035_GC_GET_SHOP self=(C2035_GC_GET_SHOP)checkSelf(l);
			pushValue(l,self.gangCoin);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gangCoin(IntPtr l) {
		try {
			C2035_GC_GET_SHOP self=(C2035_GC_GET_SHOP)checkSelf(l);
			int v;
			// gangCoin is an int, so the Lua number is converted to int here.
			checkType(l,2,out v);
			self.gangCoin=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_crystal(IntPtr l) {
		try {
			C2035_GC_GET_SHOP self=(C2035_GC_GET_SHOP)checkSelf(l);
			pushValue(l,self.crystal);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_crystal(IntPtr l) {
		try {
			C2035_GC_GET_SHOP self=(C2035_GC_GET_SHOP)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.crystal=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_goodsList(IntPtr l) {
		try {
			C2035_GC_GET_SHOP self=(C2035_GC_GET_SHOP)checkSelf(l);
			// The stored array reference is pushed; for a fresh instance it is null.
			pushValue(l,self.goodsList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_goodsList(IntPtr l) {
		try {
			C2035_GC_GET_SHOP self=(C2035_GC_GET_SHOP)checkSelf(l);
			gangListGoods[] v;
			// The assigned array replaces the old one rather than being merged into it.
			checkType(l,2,out v);
			self.goodsList=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"C2035_GC_GET_SHOP");
		// false marks CmdKey as static, and the null setter leaves it read-only from Lua.
		addMember(l,"CmdKey",get_CmdKey,null,false);
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"gangCoin",get_gangCoin,set_gangCoin,true);
		addMember(l,"crystal",get_crystal,set_crystal,true);
		addMember(l,"goodsList",get_goodsList,set_goodsList,true);
		// Runs after every addMember call so the metatable includes all registered members.
		createTypeMetatable(l,constructor, typeof(C2035_GC_GET_SHOP),typeof(Net.Package.ProtocolBase));
	}
}

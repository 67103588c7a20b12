/*
 * Wraps C2035_GC_OTHER_GANGS for Lua via SLua, exposing its static CmdKey, a status field and the
 * gangList array. reg populates the type table, then creates the metatable with the constructor
 * and ProtocolBase as parent type; each callback reports its pushed-value count and converts
 * exceptions into Lua errors.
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
public class Lua_C2035_GC_OTHER_GANGS : LuaObject {
	public Lua_C2035_GC_OTHER_GANGS() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			C2035_GC_OTHER_GANGS o;
			o = new C2035_GC_OTHER_GANGS();
			// gangList on the new object is null until it is read or assigned.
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
			pushValue(l,C2035_GC_OTHER_GANGS.CmdKey);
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
			C2035_GC_OTHER_GANGS self=(C2035_GC_OTHER_GANGS)checkSelf(l);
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
			C2035_GC_OTHER_GANGS self=(C2035_GC_OTHER_GANGS)checkSelf(l);
			short v;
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
	static public int get_gangList(IntPtr l) {
		try {
			C2035_GC_OTHER_GANGS self=(C2035_GC_OTHER_GANGS)checkSelf(l);
			// Pushes the stored array reference, which Read fills with one listGang per received
			// entry.
			pushValue(l,self.gangList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gangList(IntPtr l) {
		try {
			C2035_GC_OTHER_GANGS self=(C2035_GC_OTHER_GANGS)checkSelf(l);
			listGang[] v;
			// The Lua argument must convert to a listGang array, which replaces the old array.
			checkType(l,2,out v);
			self.gangList=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"C2035_GC_OTHER_GANGS");
		// false registers CmdKey as static, with no setter.
		addMember(l,"CmdKey",get_CmdKey,null,false);
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"gangList",get_gangList,set_gangList,true);
		// Runs after the members are added so they are part of the metatable.
		createTypeMetatable(l,constructor, typeof(C2035_GC_OTHER_GANGS),typeof(Net.Package.ProtocolBase));
	}
}

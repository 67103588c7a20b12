/*
 * Exposes C2035_GC_GET_MEMBERS to Lua through SLua: each static callback takes the Lua state,
 * reads its arguments from the stack and returns how many values it pushed. reg fills the type
 * table named after the class with the constant and the six fields, then builds the metatable with
 * the constructor and ProtocolBase as parent type. Any exception in a callback is reported as a
 * Lua error.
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
public class Lua_C2035_GC_GET_MEMBERS : LuaObject {
	public Lua_C2035_GC_GET_MEMBERS() {
	}
	/// <summary>
	/// Called when Lua constructs the type; it pushes a fresh instance with every field at its
	/// default, so memberList is null until Read or the setter assigns it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			C2035_GC_GET_MEMBERS o;
			o = new C2035_GC_GET_MEMBERS();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Turns any exception into a Lua error carrying the exception's full text.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CmdKey(IntPtr l) {
		try {
			// CmdKey is a constant, so no instance is taken from the stack.
			pushValue(l,C2035_GC_GET_MEMBERS.CmdKey);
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
			// checkSelf takes the instance from stack slot 1, which is the object the field is
			// read on.
			C2035_GC_GET_MEMBERS self=(C2035_GC_GET_MEMBERS)checkSelf(l);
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
			C2035_GC_GET_MEMBERS self=(C2035_GC_GET_MEMBERS)checkSelf(l);
			short v;
			// Slot 2 holds the value being assigned; checkType converts it to short before the
			// field is set.
			checkType(l,2,out v);
			self.status=v;
			// Setters push nothing, so they report zero results.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_gangNum(IntPtr l) {
		try {
			C2035_GC_GET_MEMBERS self=(C2035_GC_GET_MEMBERS)checkSelf(l);
			pushValue(l,self.gangNum);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gangNum(IntPtr l) {
		try {
			C2035_GC_GET_MEMBERS self=(C2035_GC_GET_MEMBERS)checkSelf(l);
			short v;
			checkType(l,2,out v);
			self.gangNum=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_gangMaxNum(IntPtr l) {
		try {
			C2035_GC_GET_MEMBERS self=(C2035_GC_GET_MEMBERS)checkSelf(l);
			pushValue(l,self.gangMaxNum);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gangMaxNum(IntPtr l) {
		try {
			C2035_GC_GET_MEMBERS self=(C2035_GC_GET_MEMBERS)checkSelf(l);
			short v;
			checkType(l,2,out v);
			self.gangMaxNum=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_leftCount(IntPtr l) {
		try {
			C2035_GC_GET_MEMBERS self=(C2035_GC_GET_MEMBERS)checkSelf(l);
			pushValue(l,self.leftCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_leftCount(IntPtr l) {
		try {
			C2035_GC_GET_MEMBERS self=(C2035_GC_GET_MEMBERS)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.leftCount=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_approveRule(IntPtr l) {
		try {
			C2035_GC_GET_MEMBERS self=(C2035_GC_GET_MEMBERS)checkSelf(l);
			pushValue(l,self.approveRule);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_approveRule(IntPtr l) {
		try {
			C2035_GC_GET_MEMBERS self=(C2035_GC_GET_MEMBERS)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.approveRule=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_memberList(IntPtr l) {
		try {
			C2035_GC_GET_MEMBERS self=(C2035_GC_GET_MEMBERS)checkSelf(l);
			// Pushes the array reference as stored; on a fresh instance that has not been read it
			// is null.
			pushValue(l,self.memberList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_memberList(IntPtr l) {
		try {
			C2035_GC_GET_MEMBERS self=(C2035_GC_GET_MEMBERS)checkSelf(l);
			listMember[] v;
			// The whole array is replaced; Write later sends its length, or zero if it is null.
			checkType(l,2,out v);
			self.memberList=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"C2035_GC_GET_MEMBERS");
		// Registered with no setter and false as the last argument, so CmdKey is a read-only
		// static member rather than an instance field.
		addMember(l,"CmdKey",get_CmdKey,null,false);
		// The remaining fields are instance members with both a getter and a setter.
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"gangNum",get_gangNum,set_gangNum,true);
		addMember(l,"gangMaxNum",get_gangMaxNum,set_gangMaxNum,true);
		addMember(l,"leftCount",get_leftCount,set_leftCount,true);
		addMember(l,"approveRule",get_approveRule,set_approveRule,true);
		addMember(l,"memberList",get_memberList,set_memberList,true);
		// Must come after the addMember calls; it builds the metatable from the filled type table,
		// with ProtocolBase as parent type.
		createTypeMetatable(l,constructor, typeof(C2035_GC_GET_MEMBERS),typeof(Net.Package.ProtocolBase));
	}
}

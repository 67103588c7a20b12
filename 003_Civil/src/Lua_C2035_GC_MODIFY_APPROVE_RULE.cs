/*
 * Makes C2035_GC_MODIFY_APPROVE_RULE usable from Lua: a constructor, a read-only static CmdKey,
 * and getter and setter pairs for status and approveRule. reg adds these to the type table and
 * then builds the metatable with ProtocolBase as parent type; callbacks return the number of
 * pushed values and report exceptions as Lua errors.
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
public class Lua_C2035_GC_MODIFY_APPROVE_RULE : LuaObject {
	public Lua_C2035_GC_MODIFY_APPROVE_RULE() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			C2035_GC_MODIFY_APPROVE_RULE o;
			o = new C2035_GC_MODIFY_APPROVE_RULE();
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
			// No self is checked, since CmdKey belongs to the class.
			pushValue(l,C2035_GC_MODIFY_APPROVE_RULE.CmdKey);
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
			// The object is taken from stack slot 1 and cast to this class.
			C2035_GC_MODIFY_APPROVE_RULE self=(C2035_GC_MODIFY_APPROVE_RULE)checkSelf(l);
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
			C2035_GC_MODIFY_APPROVE_RULE self=(C2035_GC_MODIFY_APPROVE_RULE)checkSelf(l);
			short v;
			// Slot 2 is the assigned value, converted to short for status.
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
	static public int get_approveRule(IntPtr l) {
		try {
			C2035_GC_MODIFY_APPROVE_RULE self=(C2035_GC_MODIFY_APPROVE_RULE)checkSelf(l);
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
			C2035_GC_MODIFY_APPROVE_RULE self=(C2035_GC_MODIFY_APPROVE_RULE)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// approveRule is stored as given; no range is checked here.
			self.approveRule=v;
			// Zero results, since a setter pushes nothing back.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"C2035_GC_MODIFY_APPROVE_RULE");
		addMember(l,"CmdKey",get_CmdKey,null,false);
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"approveRule",get_approveRule,set_approveRule,true);
		// Comes last so the metatable is built from the finished type table.
		createTypeMetatable(l,constructor, typeof(C2035_GC_MODIFY_APPROVE_RULE),typeof(Net.Package.ProtocolBase));
	}
}

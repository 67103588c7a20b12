/*
 * Lets Lua create C2035_GC_HANDLE_APPLYES objects, read or write their status, playerId and
 * isAgree fields, and read the static CmdKey. reg fills the type table first and creates the
 * metatable last, naming ProtocolBase as the parent type; every callback returns how many values
 * it left on the Lua stack and turns exceptions into Lua errors.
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
public class Lua_C2035_GC_HANDLE_APPLYES : LuaObject {
	public Lua_C2035_GC_HANDLE_APPLYES() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			C2035_GC_HANDLE_APPLYES o;
			o = new C2035_GC_HANDLE_APPLYES();
			// One value, the new object, is left on the stack.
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
			pushValue(l,C2035_GC_HANDLE_APPLYES.CmdKey);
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
			// Slot 1 must hold an instance of this class; checkSelf supplies it for the cast.
			C2035_GC_HANDLE_APPLYES self=(C2035_GC_HANDLE_APPLYES)checkSelf(l);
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
			C2035_GC_HANDLE_APPLYES self=(C2035_GC_HANDLE_APPLYES)checkSelf(l);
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
	static public int get_playerId(IntPtr l) {
		try {
			C2035_GC_HANDLE_APPLYES self=(C2035_GC_HANDLE_APPLYES)checkSelf(l);
			pushValue(l,self.playerId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_playerId(IntPtr l) {
		try {
			C2035_GC_HANDLE_APPLYES self=(C2035_GC_HANDLE_APPLYES)checkSelf(l);
			long v;
			// playerId is a long, so the Lua value is read as a 64-bit integer.
			checkType(l,2,out v);
			self.playerId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isAgree(IntPtr l) {
		try {
			C2035_GC_HANDLE_APPLYES self=(C2035_GC_HANDLE_APPLYES)checkSelf(l);
			pushValue(l,self.isAgree);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isAgree(IntPtr l) {
		try {
			C2035_GC_HANDLE_APPLYES self=(C2035_GC_HANDLE_APPLYES)checkSelf(l);
			byte v;
			// isAgree is a byte, so the assigned value is converted to byte here.
			checkType(l,2,out v);
			self.isAgree=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"C2035_GC_HANDLE_APPLYES");
		// Static and without a setter, so Lua can read CmdKey but not change it.
		addMember(l,"CmdKey",get_CmdKey,null,false);
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"playerId",get_playerId,set_playerId,true);
		addMember(l,"isAgree",get_isAgree,set_isAgree,true);
		// Comes after all members are added so the metatable is built from them.
		createTypeMetatable(l,constructor, typeof(C2035_GC_HANDLE_APPLYES),typeof(Net.Package.ProtocolBase));
	}
}

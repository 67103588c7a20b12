/*
 * Lets Lua scripts create listEcscort packets and read or write their four integer fields:
 * modelId, isPass, openLevel and escortBattleModelId. reg opens the type table, adds one
 * getter/setter pair per field, and then creates the metatable with constructor and ProtocolBase
 * as the base type. Each callback fetches the instance with checkSelf, moves a single value, and
 * reports failures as Lua errors.
 */
using System;
using SLua;
using LuaInterface;
using Net;
using Net.Package;
using UnityEngine;
public class Lua_listEcscort : LuaObject {
	public Lua_listEcscort() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			listEcscort o;
			o=new listEcscort();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// The exception text, stack trace included, becomes the Lua error message, so scripts
			// can see where the C# side failed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_modelId(IntPtr l) {
		try {
			listEcscort self=(listEcscort)checkSelf(l);
			pushValue(l,self.modelId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_modelId(IntPtr l) {
		try {
			listEcscort self=(listEcscort)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.modelId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_isPass(IntPtr l) {
		try {
			listEcscort self=(listEcscort)checkSelf(l);
			pushValue(l,self.isPass);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_isPass(IntPtr l) {
		try {
			listEcscort self=(listEcscort)checkSelf(l);
			// isPass is an Int32, not a bool, so a script sets it with a number, and any integer
			// is stored with no limit to 0 or 1.
			System.Int32 v;
			checkType(l,2,out v);
			self.isPass=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_openLevel(IntPtr l) {
		try {
			listEcscort self=(listEcscort)checkSelf(l);
			pushValue(l,self.openLevel);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_openLevel(IntPtr l) {
		try {
			listEcscort self=(listEcscort)checkSelf(l);
			System.Int32 v;
			// openLevel, like the other fields, accepts any Int32 without a range check.
			checkType(l,2,out v);
			self.openLevel=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_escortBattleModelId(IntPtr l) {
		try {
			listEcscort self=(listEcscort)checkSelf(l);
			pushValue(l,self.escortBattleModelId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_escortBattleModelId(IntPtr l) {
		try {
			listEcscort self=(listEcscort)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.escortBattleModelId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// The type name string is the one Lua code looks up, so it must stay identical to the name
		// scripts use.
		getTypeTable(l,"listEcscort");
		addMember(l,"modelId",get_modelId,set_modelId,true);
		addMember(l,"isPass",get_isPass,set_isPass,true);
		addMember(l,"openLevel",get_openLevel,set_openLevel,true);
		addMember(l,"escortBattleModelId",get_escortBattleModelId,set_escortBattleModelId,true);
		createTypeMetatable(l,constructor, typeof(listEcscort),typeof(ProtocolBase));
	}
}

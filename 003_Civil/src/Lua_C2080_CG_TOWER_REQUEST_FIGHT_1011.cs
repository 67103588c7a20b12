/*
 * Exposes the C2080_CG_TOWER_REQUEST_FIGHT_1011 message to Lua through SLua. reg builds the Lua
 * type table, attaches level and difficulty as read-write properties, and links the constructor.
 * Each wrapper takes the Lua state, reads its arguments from the Lua stack and returns the number
 * of values it pushed back.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;
public class Lua_C2080_CG_TOWER_REQUEST_FIGHT_1011 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			C2080_CG_TOWER_REQUEST_FIGHT_1011 o;
			o=new C2080_CG_TOWER_REQUEST_FIGHT_1011();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_level(IntPtr l) {
		try {
			C2080_CG_TOWER_REQUEST_FIGHT_1011 o=(C2080_CG_TOWER_REQUEST_FIGHT_1011)checkSelf(l);
			pushValue(l,o.level);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_level(IntPtr l) {
		try {
			C2080_CG_TOWER_REQUEST_FIGHT_1011 o=(C2080_CG_TOWER_REQUEST_FIGHT_1011)checkSelf(l);
			System.Int32 v;
			// Index 2 holds the assigned value because index 1 is the object itself; for msg.level
			// = 5 this reads 5, and the setter returns 0 because it pushes nothing.
			checkType(l,2,out v);
			o.level=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_difficulty(IntPtr l) {
		try {
			C2080_CG_TOWER_REQUEST_FIGHT_1011 o=(C2080_CG_TOWER_REQUEST_FIGHT_1011)checkSelf(l);
			pushValue(l,o.difficulty);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_difficulty(IntPtr l) {
		try {
			C2080_CG_TOWER_REQUEST_FIGHT_1011 o=(C2080_CG_TOWER_REQUEST_FIGHT_1011)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			o.difficulty=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"C2080_CG_TOWER_REQUEST_FIGHT_1011");
		addMember(l,"level",get_level,set_level,true);
		addMember(l,"difficulty",get_difficulty,set_difficulty,true);
		createTypeMetatable(l,constructor, typeof(C2080_CG_TOWER_REQUEST_FIGHT_1011),typeof(Net.Package.ProtocolBase));
	}
}

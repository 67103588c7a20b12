/*
 * Exposes the C2080_GC_TOWER_BATTLE_INFO message to Lua through SLua so that scripts can create it
 * and read or write its fields. reg opens the type table, adds one static CmdKey getter plus ten
 * read-write instance properties, then builds the metatable with the constructor and ProtocolBase
 * as parent. Every wrapper takes the Lua state, finds the object at stack index 1 and any new
 * value at index 2, and returns the number of values it left on the stack. An exception in any
 * wrapper is turned into a Lua error carrying the exception text.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;
public class Lua_C2080_GC_TOWER_BATTLE_INFO : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o;
			o=new C2080_GC_TOWER_BATTLE_INFO();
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
			// Pushes a fixed constant without reading any object from the stack, so Lua can read
			// CmdKey from the type itself; the value is written here rather than read from a
			// message instance.
			pushValue(l,20801004);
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
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			pushValue(l,o.status);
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
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			// status is the only 16-bit field, so the Lua number is read as Int16 to match it,
			// unlike the Int32 reads in the other integer setters.
			System.Int16 v;
			checkType(l,2,out v);
			o.status=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_level(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			// For local lv = msg.level, the current value is pushed and 1 is returned, so Lua
			// takes exactly that one value as the result of the expression.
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
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			System.Int32 v;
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
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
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
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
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
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_battleId(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			pushValue(l,o.battleId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_battleId(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			System.Int32 v;
			// For msg.battleId = 7, this reads 7 from index 2 as an Int32, stores it and returns 0
			// because nothing is pushed.
			checkType(l,2,out v);
			o.battleId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_lineUpRuleId(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			pushValue(l,o.lineUpRuleId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_lineUpRuleId(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			o.lineUpRuleId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_scrap(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			pushValue(l,o.scrap);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_scrap(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			o.scrap=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_rune(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			pushValue(l,o.rune);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rune(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			o.rune=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_energy(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			pushValue(l,o.energy);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_energy(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			o.energy=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_buffList(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			// Pushes the whole buffList array as a single value; no separate members here expose
			// individual entries.
			pushValue(l,o.buffList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_buffList(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			buffList[] v;
			// The Lua value at index 2 is converted to a buffList[] as a whole, and the assignment
			// replaces the field's array reference instead of editing entries in place.
			checkType(l,2,out v);
			o.buffList=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_defence(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			pushValue(l,o.defence);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_defence(IntPtr l) {
		try {
			C2080_GC_TOWER_BATTLE_INFO o=(C2080_GC_TOWER_BATTLE_INFO)checkSelf(l);
			defenceList[] v;
			// Uses the same whole-array replacement as set_buffList, but the element type is
			// defenceList[] while the member is named defence.
			checkType(l,2,out v);
			o.defence=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"C2080_GC_TOWER_BATTLE_INFO");
		// CmdKey gets a null setter and false for instance, so Lua can only read it, and its
		// getter needs no object on the stack.
		addMember(l,"CmdKey",get_CmdKey,null,false);
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"level",get_level,set_level,true);
		addMember(l,"difficulty",get_difficulty,set_difficulty,true);
		addMember(l,"battleId",get_battleId,set_battleId,true);
		addMember(l,"lineUpRuleId",get_lineUpRuleId,set_lineUpRuleId,true);
		addMember(l,"scrap",get_scrap,set_scrap,true);
		addMember(l,"rune",get_rune,set_rune,true);
		addMember(l,"energy",get_energy,set_energy,true);
		addMember(l,"buffList",get_buffList,set_buffList,true);
		addMember(l,"defence",get_defence,set_defence,true);
		// Runs last, after the table holds every member: it builds the metatable, links the
		// constructor for calls on the type and sets ProtocolBase as the parent type.
		createTypeMetatable(l,constructor, typeof(C2080_GC_TOWER_BATTLE_INFO),typeof(Net.Package.ProtocolBase));
	}
}

/*
 * Binds C2080_CG_TOWER_REWARD_INFO_1019 to Lua with a constructor and one read-write integer
 * level, registered with ProtocolBase as its parent type.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;
public class Lua_C2080_CG_TOWER_REWARD_INFO_1019 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var o=new C2080_CG_TOWER_REWARD_INFO_1019();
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
			// The cast of the value at stack index 1 throws if that value is not this message
			// type, and the catch reports the failure as a Lua error.
			C2080_CG_TOWER_REWARD_INFO_1019 o=(C2080_CG_TOWER_REWARD_INFO_1019)checkSelf(l);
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
			C2080_CG_TOWER_REWARD_INFO_1019 o=(C2080_CG_TOWER_REWARD_INFO_1019)checkSelf(l);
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
	static public void reg(IntPtr l) {
		getTypeTable(l,"C2080_CG_TOWER_REWARD_INFO_1019");
		// getTypeTable must run first so that the level member goes into this type's table before
		// createTypeMetatable attaches the constructor and the parent type.
		addMember(l,"level",get_level,set_level,true);
		createTypeMetatable(l,constructor, typeof(C2080_CG_TOWER_REWARD_INFO_1019),typeof(Net.Package.ProtocolBase));
	}
}

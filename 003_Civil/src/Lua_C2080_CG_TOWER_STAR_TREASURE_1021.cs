/*
 * Binds C2080_CG_TOWER_STAR_TREASURE_1021 to Lua with a constructor and a read-write integer
 * starId, with ProtocolBase given as its parent type.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;
public class Lua_C2080_CG_TOWER_STAR_TREASURE_1021 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var o=new C2080_CG_TOWER_STAR_TREASURE_1021();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_starId(IntPtr l) {
		try {
			C2080_CG_TOWER_STAR_TREASURE_1021 o=(C2080_CG_TOWER_STAR_TREASURE_1021)checkSelf(l);
			pushValue(l,o.starId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_starId(IntPtr l) {
		try {
			// For msg.starId = 3, Lua calls this with msg at index 1 and 3 at index 2; starId
			// becomes 3, and the return of 0 means nothing is pushed.
			C2080_CG_TOWER_STAR_TREASURE_1021 o=(C2080_CG_TOWER_STAR_TREASURE_1021)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			o.starId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"C2080_CG_TOWER_STAR_TREASURE_1021");
		// The final true registers starId as an instance member, read through an object rather
		// than through the type table.
		addMember(l,"starId",get_starId,set_starId,true);
		createTypeMetatable(l,constructor, typeof(C2080_CG_TOWER_STAR_TREASURE_1021),typeof(Net.Package.ProtocolBase));
	}
}

/*
 * Lets Lua scripts construct the C2080_CG_TOWER_RESOURCE_INFO_1017 message; no fields are bound,
 * so reg only opens the type table and attaches the constructor under ProtocolBase.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;
public class Lua_C2080_CG_TOWER_RESOURCE_INFO_1017 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var o=new C2080_CG_TOWER_RESOURCE_INFO_1017();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"C2080_CG_TOWER_RESOURCE_INFO_1017");
		createTypeMetatable(l,constructor, typeof(C2080_CG_TOWER_RESOURCE_INFO_1017),typeof(Net.Package.ProtocolBase));
	}
}

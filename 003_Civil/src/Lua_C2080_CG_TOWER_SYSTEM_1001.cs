/*
 * Lets Lua construct the C2080_CG_TOWER_SYSTEM_1001 message; it exposes no fields, so reg just
 * opens its type table and attaches the constructor with ProtocolBase as parent.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;
public class Lua_C2080_CG_TOWER_SYSTEM_1001 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			var o=new C2080_CG_TOWER_SYSTEM_1001();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"C2080_CG_TOWER_SYSTEM_1001");
		createTypeMetatable(l,constructor, typeof(C2080_CG_TOWER_SYSTEM_1001),typeof(Net.Package.ProtocolBase));
	}
}

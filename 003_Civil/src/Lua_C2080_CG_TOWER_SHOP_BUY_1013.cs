/*
 * Gives Lua the C2080_CG_TOWER_SHOP_BUY_1013 message, which scripts can construct and which
 * carries one read-write integer id.
 */
using System;
using SLua;
using LuaInterface;
using UnityEngine;
public class Lua_C2080_CG_TOWER_SHOP_BUY_1013 : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			C2080_CG_TOWER_SHOP_BUY_1013 o;
			o=new C2080_CG_TOWER_SHOP_BUY_1013();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_id(IntPtr l) {
		try {
			C2080_CG_TOWER_SHOP_BUY_1013 o=(C2080_CG_TOWER_SHOP_BUY_1013)checkSelf(l);
			// Pushes the current id as the single result, so local x = msg.id in Lua receives it;
			// returning 1 tells Lua that one value was pushed.
			pushValue(l,o.id);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_id(IntPtr l) {
		try {
			C2080_CG_TOWER_SHOP_BUY_1013 o=(C2080_CG_TOWER_SHOP_BUY_1013)checkSelf(l);
			System.Int32 v;
			// If checkType cannot read the value at index 2 as a 32-bit integer, the assignment
			// below is never reached, so id keeps its old value.
			checkType(l,2,out v);
			o.id=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"C2080_CG_TOWER_SHOP_BUY_1013");
		addMember(l,"id",get_id,set_id,true);
		createTypeMetatable(l,constructor, typeof(C2080_CG_TOWER_SHOP_BUY_1013),typeof(Net.Package.ProtocolBase));
	}
}

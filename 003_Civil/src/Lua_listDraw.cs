/*
 * Exposes listDraw to Lua with a constructor and a single read-write integer member, id; reg
 * installs both with ProtocolBase passed as the base type.
 */
using System;
using SLua;
using LuaInterface;
using Net;
using Net.Package;
using UnityEngine;
public class Lua_listDraw : LuaObject {
	public Lua_listDraw() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			listDraw o;
			o=new listDraw();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_id(IntPtr l) {
		try {
			listDraw self=(listDraw)checkSelf(l);
			pushValue(l,self.id);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_id(IntPtr l) {
		try {
			listDraw self=(listDraw)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.id=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"listDraw");
		// The member is added while the type table is open, before createTypeMetatable builds the
		// type.
		addMember(l,"id",get_id,set_id,true);
		createTypeMetatable(l,constructor, typeof(listDraw),typeof(ProtocolBase));
	}
}

/*
 * Exposes the listDayTasks packet type to Lua scripts. reg builds the type table, attaches a
 * getter and setter pair for typeId and weekTasksList, and installs constructor, with ProtocolBase
 * passed as the base type. Each callback reads its object from the Lua stack, moves one value, and
 * turns any exception into a Lua error.
 */
using System;
using SLua;
using LuaInterface;
using Net;
using Net.Package;
using UnityEngine;
public class Lua_listDayTasks : LuaObject {
	public Lua_listDayTasks() {
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			listDayTasks o;
			o=new listDayTasks();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_typeId(IntPtr l) {
		try {
			listDayTasks self=(listDayTasks)checkSelf(l);
			pushValue(l,self.typeId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_typeId(IntPtr l) {
		try {
			listDayTasks self=(listDayTasks)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.typeId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_weekTasksList(IntPtr l) {
		try {
			listDayTasks self=(listDayTasks)checkSelf(l);
			pushValue(l,self.weekTasksList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_weekTasksList(IntPtr l) {
		try {
			listDayTasks self=(listDayTasks)checkSelf(l);
			listWeekTasks[] v;
			checkType(l,2,out v);
			self.weekTasksList=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"listDayTasks");
		addMember(l,"typeId",get_typeId,set_typeId,true);
		addMember(l,"weekTasksList",get_weekTasksList,set_weekTasksList,true);
		createTypeMetatable(l,constructor, typeof(listDayTasks),typeof(ProtocolBase));
	}
}

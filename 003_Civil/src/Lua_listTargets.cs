/*
 * Exposes listTargets to Lua with three int properties, targetType, curValue and maxValue, each
 * with a getter and setter registered in reg, plus a constructor for new instances. Getters return
 * one value and setters return none. Every callback takes the object with checkSelf and turns
 * exceptions into Lua errors. The setters store each value on its own, so nothing here keeps
 * curValue within maxValue.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listTargets : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			listTargets o;
			o=new listTargets();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// The exception text becomes the Lua error message; the return only satisfies C#.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_targetType(IntPtr l) {
		try {
			listTargets self=(listTargets)checkSelf(l);
			pushValue(l,self.targetType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_targetType(IntPtr l) {
		try {
			listTargets self=(listTargets)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.targetType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_curValue(IntPtr l) {
		try {
			listTargets self=(listTargets)checkSelf(l);
			pushValue(l,self.curValue);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_curValue(IntPtr l) {
		try {
			listTargets self=(listTargets)checkSelf(l);
			int v;
			// Reads argument 2 as an int; from Lua, t.curValue = 5 arrives with t at index 1 and 5
			// at index 2.
			checkType(l,2,out v);
			self.curValue=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_maxValue(IntPtr l) {
		try {
			listTargets self=(listTargets)checkSelf(l);
			pushValue(l,self.maxValue);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_maxValue(IntPtr l) {
		try {
			listTargets self=(listTargets)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.maxValue=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		getTypeTable(l,"listTargets");
		addMember(l,"targetType",get_targetType,set_targetType,true);
		addMember(l,"curValue",get_curValue,set_curValue,true);
		addMember(l,"maxValue",get_maxValue,set_maxValue,true);
		// Builds the metatable with the constructor and Net.Package.ProtocolBase as the parent
		// type.
		createTypeMetatable(l,constructor, typeof(listTargets),typeof(Net.Package.ProtocolBase));
	}
}

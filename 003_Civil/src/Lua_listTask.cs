/*
 * Binds listTask for Lua with an int taskId and a byte isAccept, each a get/set property
 * registered in reg, plus a constructor that pushes a new instance. Every callback finds the
 * object through checkSelf, moves one field across the Lua stack, and converts exceptions into Lua
 * errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listTask : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			listTask o;
			o=new listTask();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_taskId(IntPtr l) {
		try {
			listTask self=(listTask)checkSelf(l);
			pushValue(l,self.taskId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_taskId(IntPtr l) {
		try {
			listTask self=(listTask)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.taskId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isAccept(IntPtr l) {
		try {
			listTask self=(listTask)checkSelf(l);
			// isAccept is a byte, so Lua receives a number, and 0 still counts as true in a Lua
			// condition.
			pushValue(l,self.isAccept);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isAccept(IntPtr l) {
		try {
			listTask self=(listTask)checkSelf(l);
			byte v;
			// Argument 2 is read as a byte to match isAccept.
			checkType(l,2,out v);
			self.isAccept=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		getTypeTable(l,"listTask");
		addMember(l,"taskId",get_taskId,set_taskId,true);
		addMember(l,"isAccept",get_isAccept,set_isAccept,true);
		createTypeMetatable(l,constructor, typeof(listTask),typeof(Net.Package.ProtocolBase));
	}
}

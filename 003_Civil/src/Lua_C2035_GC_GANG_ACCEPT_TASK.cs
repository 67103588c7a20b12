/// <summary>
/// Gives Lua access to C2035_GC_GANG_ACCEPT_TASK objects through SLua: a constructor, a fixed
/// CmdKey, and read-write status, taskId and taskList. Each callback pulls its object and arguments
/// off the Lua stack and reports C# exceptions as Lua errors. reg must run on a Lua state before
/// scripts can reach any of these names.
/// </summary>
public class Lua_C2035_GC_GANG_ACCEPT_TASK : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			C2035_GC_GANG_ACCEPT_TASK o;
			o=new C2035_GC_GANG_ACCEPT_TASK();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CmdKey(System.IntPtr l) {
		try {
			// The constant is pushed directly without checkSelf, so CmdKey works without an
			// instance.
			SLua.LuaObject.pushValue(l,20351080);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_status(System.IntPtr l) {
		try {
			C2035_GC_GANG_ACCEPT_TASK self=(C2035_GC_GANG_ACCEPT_TASK)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.status);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_status(System.IntPtr l) {
		try {
			C2035_GC_GANG_ACCEPT_TASK self=(C2035_GC_GANG_ACCEPT_TASK)SLua.LuaObject.checkSelf(l);
			short v;
			SLua.LuaObject.checkType(l,2,out v);
			self.status=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_taskId(System.IntPtr l) {
		try {
			C2035_GC_GANG_ACCEPT_TASK self=(C2035_GC_GANG_ACCEPT_TASK)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.taskId);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_taskId(System.IntPtr l) {
		try {
			C2035_GC_GANG_ACCEPT_TASK self=(C2035_GC_GANG_ACCEPT_TASK)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			self.taskId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_taskList(System.IntPtr l) {
		try {
			C2035_GC_GANG_ACCEPT_TASK self=(C2035_GC_GANG_ACCEPT_TASK)SLua.LuaObject.checkSelf(l);
			// The whole listTask array is handed to pushValue, so Lua receives the array rather
			// than one element of it.
			SLua.LuaObject.pushValue(l,self.taskList);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_taskList(System.IntPtr l) {
		try {
			C2035_GC_GANG_ACCEPT_TASK self=(C2035_GC_GANG_ACCEPT_TASK)SLua.LuaObject.checkSelf(l);
			// Slot 2 must convert to a listTask array, and the result replaces the field outright
			// rather than merging into the old array.
			listTask[] v;
			SLua.LuaObject.checkType(l,2,out v);
			self.taskList=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"C2035_GC_GANG_ACCEPT_TASK");
		// false with a null setter makes CmdKey static and read-only in Lua, while the three
		// fields below pass true for instance members with both accessors.
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		SLua.LuaObject.addMember(l,"taskId",get_taskId,set_taskId,true);
		SLua.LuaObject.addMember(l,"taskList",get_taskList,set_taskList,true);
		// Registering ProtocolBase as the parent ties this type's metatable to the base type's
		// members, and constructor becomes the Lua-side factory.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C2035_GC_GANG_ACCEPT_TASK),typeof(Net.Package.ProtocolBase));
	}
}

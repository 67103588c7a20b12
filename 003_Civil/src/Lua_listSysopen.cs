/*
 * Binds listSysopen for Lua: reg registers the system, isOpen and sisytemVersion properties and a
 * constructor that pushes a new instance. Getters push one field and return one result. Setters
 * read the value at Lua argument 2 using the field's own C# type and return none. Any exception
 * becomes a Lua error with the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listSysopen : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			listSysopen o;
			o=new listSysopen();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_system(IntPtr l) {
		try {
			listSysopen self=(listSysopen)checkSelf(l);
			pushValue(l,self.system);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_system(IntPtr l) {
		try {
			listSysopen self=(listSysopen)checkSelf(l);
			short v;
			// system is read as a short, so the Lua number must convert to that type.
			checkType(l,2,out v);
			self.system=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isOpen(IntPtr l) {
		try {
			listSysopen self=(listSysopen)checkSelf(l);
			// isOpen is a byte, so Lua gets a number, and 0 is still true in a Lua condition.
			pushValue(l,self.isOpen);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isOpen(IntPtr l) {
		try {
			listSysopen self=(listSysopen)checkSelf(l);
			byte v;
			checkType(l,2,out v);
			self.isOpen=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_sisytemVersion(IntPtr l) {
		try {
			listSysopen self=(listSysopen)checkSelf(l);
			pushValue(l,self.sisytemVersion);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_sisytemVersion(IntPtr l) {
		try {
			listSysopen self=(listSysopen)checkSelf(l);
			string v;
			// This is the only string property in the class; the value at Lua argument 2 is read
			// as a C# string.
			checkType(l,2,out v);
			self.sisytemVersion=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		getTypeTable(l,"listSysopen");
		addMember(l,"system",get_system,set_system,true);
		addMember(l,"isOpen",get_isOpen,set_isOpen,true);
		addMember(l,"sisytemVersion",get_sisytemVersion,set_sisytemVersion,true);
		// Names Net.Package.ProtocolBase as listSysopen's parent type when the metatable is built.
		createTypeMetatable(l,constructor, typeof(listSysopen),typeof(Net.Package.ProtocolBase));
	}
}

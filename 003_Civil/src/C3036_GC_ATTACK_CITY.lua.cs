/// <summary>
/// Binds the C3036_GC_ATTACK_CITY message class to Lua through SLua. reg fills a Lua type table
/// with a static, read-only CmdKey and a per-instance status that Lua can read and write, then
/// finishes it with a constructor and ProtocolBase as the base type. Every callback takes the Lua
/// state, returns how many values it left on the stack, and reports a caught exception as a Lua
/// error.
/// </summary>
public class Lua_C3036_GC_ATTACK_CITY : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			C3036_GC_ATTACK_CITY o = new C3036_GC_ATTACK_CITY();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// The exception text becomes the message of a Lua error raised in the calling script.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int get_CmdKey(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,30361028);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
		
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int get_status(System.IntPtr l) {
		try {
			C3036_GC_ATTACK_CITY o = (C3036_GC_ATTACK_CITY)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,o.status);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
		
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int set_status(System.IntPtr l) {
		try {
			C3036_GC_ATTACK_CITY o = (C3036_GC_ATTACK_CITY)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.checkType(l,2,out short a);
			o.status=a;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"C3036_GC_ATTACK_CITY");
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C3036_GC_ATTACK_CITY),typeof(Net.Package.ProtocolBase));
	}
}

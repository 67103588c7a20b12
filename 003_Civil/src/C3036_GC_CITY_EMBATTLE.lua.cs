/// <summary>
/// Makes the C3036_GC_CITY_EMBATTLE message usable from Lua: scripts can create one, read its
/// static CmdKey, and get or set status (a short) and sword (an int). reg registers these members
/// and links the type to ProtocolBase, and every callback turns a C# exception into a Lua error.
/// </summary>
public class Lua_C3036_GC_CITY_EMBATTLE : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			C3036_GC_CITY_EMBATTLE o = new C3036_GC_CITY_EMBATTLE();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int get_CmdKey(System.IntPtr l) {
		try {
			// Pushed with no self check, so reading it from the type or from an instance both
			// work.
			SLua.LuaObject.pushValue(l,30361026);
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
			C3036_GC_CITY_EMBATTLE o = (C3036_GC_CITY_EMBATTLE)SLua.LuaObject.checkSelf(l);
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
			C3036_GC_CITY_EMBATTLE o = (C3036_GC_CITY_EMBATTLE)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.checkType(l,2,out short a);
			o.status=a;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int get_sword(System.IntPtr l) {
		try {
			C3036_GC_CITY_EMBATTLE o = (C3036_GC_CITY_EMBATTLE)SLua.LuaObject.checkSelf(l);
			// Pushes sword as a single number and returns 1, its result count.
			SLua.LuaObject.pushValue(l,o.sword);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
		
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int set_sword(System.IntPtr l) {
		try {
			C3036_GC_CITY_EMBATTLE o = (C3036_GC_CITY_EMBATTLE)SLua.LuaObject.checkSelf(l);
			// A Lua assignment like msg.sword = 5 arrives with self at index 1 and 5 at index 2;
			// the 5 is read as an int and stored.
			SLua.LuaObject.checkType(l,2,out int a);
			o.sword=a;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(System.IntPtr l) {
		// All members are added while this table is open; createTypeMetatable at the end finishes
		// the type with the constructor and base class.
		SLua.LuaObject.getTypeTable(l,"C3036_GC_CITY_EMBATTLE");
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		SLua.LuaObject.addMember(l,"sword",get_sword,set_sword,true);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C3036_GC_CITY_EMBATTLE),typeof(Net.Package.ProtocolBase));
	}
}

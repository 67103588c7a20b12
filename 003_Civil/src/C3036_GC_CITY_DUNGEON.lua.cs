/// <summary>
/// Gives Lua access to the C3036_GC_CITY_DUNGEON message: a constructor, a static CmdKey, and
/// instance properties status (a short) and cityDungeon (an int). reg wires each getter and setter
/// into the type table, and each callback returns how many values it leaves on the Lua stack.
/// </summary>
public class Lua_C3036_GC_CITY_DUNGEON : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			C3036_GC_CITY_DUNGEON o = new C3036_GC_CITY_DUNGEON();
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
			// The constant is pushed directly; no object is read, so calling this needs no
			// instance.
			SLua.LuaObject.pushValue(l,30361006);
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
			C3036_GC_CITY_DUNGEON o = (C3036_GC_CITY_DUNGEON)SLua.LuaObject.checkSelf(l);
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
			C3036_GC_CITY_DUNGEON o = (C3036_GC_CITY_DUNGEON)SLua.LuaObject.checkSelf(l);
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
	static public int get_cityDungeon(System.IntPtr l) {
		try {
			C3036_GC_CITY_DUNGEON o = (C3036_GC_CITY_DUNGEON)SLua.LuaObject.checkSelf(l);
			// The getter pushes the current int, which Lua receives as a number.
			SLua.LuaObject.pushValue(l,o.cityDungeon);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
		
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int set_cityDungeon(System.IntPtr l) {
		try {
			C3036_GC_CITY_DUNGEON o = (C3036_GC_CITY_DUNGEON)SLua.LuaObject.checkSelf(l);
			// Argument 2 is checked as an int before the field changes, so if the check raises an
			// error the assignment below is never reached and cityDungeon keeps its old value.
			SLua.LuaObject.checkType(l,2,out int a);
			o.cityDungeon=a;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"C3036_GC_CITY_DUNGEON");
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		// cityDungeon is an instance member with both accessors, so scripts can read and assign it
		// on any object made by the constructor.
		SLua.LuaObject.addMember(l,"cityDungeon",get_cityDungeon,set_cityDungeon,true);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C3036_GC_CITY_DUNGEON),typeof(Net.Package.ProtocolBase));
	}
}

/// <summary>
/// Exposes the C3036_GC_CITY_DUNGEON_RESULT message to Lua with a constructor, a constant CmdKey,
/// and readable, writable instance fields status, cityDungeon and result. Each setter resolves self
/// at index 1, converts index 2 to the field's own C# type, then stores it; each getter pushes one
/// value. reg lists the members and finishes the type with ProtocolBase as its base.
/// </summary>
public class Lua_C3036_GC_CITY_DUNGEON_RESULT : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			C3036_GC_CITY_DUNGEON_RESULT o = new C3036_GC_CITY_DUNGEON_RESULT();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// A failure while creating the object is passed to Lua as an error with the exception
			// text.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int get_CmdKey(System.IntPtr l) {
		try {
			// This constant differs from the one pushed for C3036_GC_CITY_DUNGEON, so the two
			// messages keep separate keys.
			SLua.LuaObject.pushValue(l,30361007);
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
			C3036_GC_CITY_DUNGEON_RESULT o = (C3036_GC_CITY_DUNGEON_RESULT)SLua.LuaObject.checkSelf(l);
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
			C3036_GC_CITY_DUNGEON_RESULT o = (C3036_GC_CITY_DUNGEON_RESULT)SLua.LuaObject.checkSelf(l);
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
			C3036_GC_CITY_DUNGEON_RESULT o = (C3036_GC_CITY_DUNGEON_RESULT)SLua.LuaObject.checkSelf(l);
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
			C3036_GC_CITY_DUNGEON_RESULT o = (C3036_GC_CITY_DUNGEON_RESULT)SLua.LuaObject.checkSelf(l);
			// cityDungeon is read as an int here, the same type C3036_GC_CITY_DUNGEON uses for its
			// field of that name.
			SLua.LuaObject.checkType(l,2,out int a);
			o.cityDungeon=a;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int get_result(System.IntPtr l) {
		try {
			C3036_GC_CITY_DUNGEON_RESULT o = (C3036_GC_CITY_DUNGEON_RESULT)SLua.LuaObject.checkSelf(l);
			// result is stored as a byte, so Lua always reads a value from 0 to 255.
			SLua.LuaObject.pushValue(l,o.result);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
		
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int set_result(System.IntPtr l) {
		try {
			C3036_GC_CITY_DUNGEON_RESULT o = (C3036_GC_CITY_DUNGEON_RESULT)SLua.LuaObject.checkSelf(l);
			// The value is read as a byte to match the field, and the conversion happens in
			// checkType before the assignment.
			SLua.LuaObject.checkType(l,2,out byte a);
			o.result=a;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"C3036_GC_CITY_DUNGEON_RESULT");
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		SLua.LuaObject.addMember(l,"cityDungeon",get_cityDungeon,set_cityDungeon,true);
		// result is registered as an instance member with both accessors, before
		// createTypeMetatable closes the table.
		SLua.LuaObject.addMember(l,"result",get_result,set_result,true);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C3036_GC_CITY_DUNGEON_RESULT),typeof(Net.Package.ProtocolBase));
	}
}

/// <summary>
/// Binds the C3036_GC_CITY_BUY_VILATILY message to Lua: scripts can construct it, read the static
/// CmdKey, and read or write status, buyCount and leftBuyVitalityCount on an instance. Getters push
/// one value and return 1; setters convert argument 2 to the field's type, store it, and return 0.
/// Any exception, including a failed self cast or argument check, reaches Lua as an error carrying
/// the exception text.
/// </summary>
public class Lua_C3036_GC_CITY_BUY_VILATILY : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			C3036_GC_CITY_BUY_VILATILY o = new C3036_GC_CITY_BUY_VILATILY();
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
			// Pushed without an instance, so the key can be read from the type table as well as
			// from an object; reg registers no setter for it.
			SLua.LuaObject.pushValue(l,30361048);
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
			C3036_GC_CITY_BUY_VILATILY o = (C3036_GC_CITY_BUY_VILATILY)SLua.LuaObject.checkSelf(l);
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
			C3036_GC_CITY_BUY_VILATILY o = (C3036_GC_CITY_BUY_VILATILY)SLua.LuaObject.checkSelf(l);
			// status is a short here, so the Lua value on the stack is converted to that width
			// before the store.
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
	static public int get_buyCount(System.IntPtr l) {
		try {
			C3036_GC_CITY_BUY_VILATILY o = (C3036_GC_CITY_BUY_VILATILY)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,o.buyCount);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
		
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int set_buyCount(System.IntPtr l) {
		try {
			C3036_GC_CITY_BUY_VILATILY o = (C3036_GC_CITY_BUY_VILATILY)SLua.LuaObject.checkSelf(l);
			// buyCount is read as an int; the object is already resolved from index 1, so a bad
			// self fails before the argument is checked.
			SLua.LuaObject.checkType(l,2,out int a);
			o.buyCount=a;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int get_leftBuyVitalityCount(System.IntPtr l) {
		try {
			C3036_GC_CITY_BUY_VILATILY o = (C3036_GC_CITY_BUY_VILATILY)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,o.leftBuyVitalityCount);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
		
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int set_leftBuyVitalityCount(System.IntPtr l) {
		try {
			C3036_GC_CITY_BUY_VILATILY o = (C3036_GC_CITY_BUY_VILATILY)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.checkType(l,2,out int a);
			o.leftBuyVitalityCount=a;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(System.IntPtr l) {
		// The registered names are the field names scripts use, so msg.leftBuyVitalityCount routes
		// to get_leftBuyVitalityCount and set_leftBuyVitalityCount.
		SLua.LuaObject.getTypeTable(l,"C3036_GC_CITY_BUY_VILATILY");
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		SLua.LuaObject.addMember(l,"buyCount",get_buyCount,set_buyCount,true);
		SLua.LuaObject.addMember(l,"leftBuyVitalityCount",get_leftBuyVitalityCount,set_leftBuyVitalityCount,true);
		// createTypeMetatable comes last, after every addMember, and supplies the constructor that
		// Lua calls to create instances.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C3036_GC_CITY_BUY_VILATILY),typeof(Net.Package.ProtocolBase));
	}
}

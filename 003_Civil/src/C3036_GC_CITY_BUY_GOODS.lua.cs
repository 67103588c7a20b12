/// <summary>
/// Binds the C3036_GC_CITY_BUY_GOODS message to Lua so scripts can create one and read or write its
/// status, id, goodsCount, myCrystal and cdEndTime fields. Each field has a getter that pushes the
/// value and a setter that checks argument 2 against the field's C# type before storing it. reg
/// registers these pairs as instance members beside a static CmdKey and gives the type ProtocolBase
/// as its base.
/// </summary>
public class Lua_C3036_GC_CITY_BUY_GOODS : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			// The constructor reads no Lua arguments, so any that are passed are ignored and the
			// new object keeps the class's default field values.
			C3036_GC_CITY_BUY_GOODS o = new C3036_GC_CITY_BUY_GOODS();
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
			// The key is a constant of this class and is pushed without reading self, which is why
			// reg registers it as a non-instance member with no setter.
			SLua.LuaObject.pushValue(l,30361052);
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
			// checkSelf reads argument 1; if it is not a C3036_GC_CITY_BUY_GOODS, the cast throws
			// and the catch turns that into a Lua error.
			C3036_GC_CITY_BUY_GOODS o = (C3036_GC_CITY_BUY_GOODS)SLua.LuaObject.checkSelf(l);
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
			C3036_GC_CITY_BUY_GOODS o = (C3036_GC_CITY_BUY_GOODS)SLua.LuaObject.checkSelf(l);
			// Argument 2 is the right side of a Lua assignment: msg.status = 2 calls this with
			// self at index 1 and 2 at index 2, and the value is read as a short to match the
			// field.
			SLua.LuaObject.checkType(l,2,out short a);
			o.status=a;
			// Setters push nothing, so they report zero results to Lua.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int get_id(System.IntPtr l) {
		try {
			C3036_GC_CITY_BUY_GOODS o = (C3036_GC_CITY_BUY_GOODS)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,o.id);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
		
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int set_id(System.IntPtr l) {
		try {
			C3036_GC_CITY_BUY_GOODS o = (C3036_GC_CITY_BUY_GOODS)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.checkType(l,2,out int a);
			o.id=a;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int get_goodsCount(System.IntPtr l) {
		try {
			C3036_GC_CITY_BUY_GOODS o = (C3036_GC_CITY_BUY_GOODS)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,o.goodsCount);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
		
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int set_goodsCount(System.IntPtr l) {
		try {
			C3036_GC_CITY_BUY_GOODS o = (C3036_GC_CITY_BUY_GOODS)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.checkType(l,2,out int a);
			o.goodsCount=a;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int get_myCrystal(System.IntPtr l) {
		try {
			C3036_GC_CITY_BUY_GOODS o = (C3036_GC_CITY_BUY_GOODS)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,o.myCrystal);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
		
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int set_myCrystal(System.IntPtr l) {
		try {
			C3036_GC_CITY_BUY_GOODS o = (C3036_GC_CITY_BUY_GOODS)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.checkType(l,2,out int a);
			o.myCrystal=a;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int get_cdEndTime(System.IntPtr l) {
		try {
			C3036_GC_CITY_BUY_GOODS o = (C3036_GC_CITY_BUY_GOODS)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,o.cdEndTime);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
		
	}
	[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
	static public int set_cdEndTime(System.IntPtr l) {
		try {
			C3036_GC_CITY_BUY_GOODS o = (C3036_GC_CITY_BUY_GOODS)SLua.LuaObject.checkSelf(l);
			// cdEndTime is read as a long, unlike the int fields above.
			SLua.LuaObject.checkType(l,2,out long a);
			o.cdEndTime=a;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(System.IntPtr l) {
		// getTypeTable opens the table that the addMember calls fill and createTypeMetatable
		// finishes, so any new member must be added between those two calls.
		SLua.LuaObject.getTypeTable(l,"C3036_GC_CITY_BUY_GOODS");
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		SLua.LuaObject.addMember(l,"id",get_id,set_id,true);
		SLua.LuaObject.addMember(l,"goodsCount",get_goodsCount,set_goodsCount,true);
		SLua.LuaObject.addMember(l,"myCrystal",get_myCrystal,set_myCrystal,true);
		SLua.LuaObject.addMember(l,"cdEndTime",get_cdEndTime,set_cdEndTime,true);
		// Passing ProtocolBase as the base type lets Lua look up members not listed here on the
		// parent binding.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C3036_GC_CITY_BUY_GOODS),typeof(Net.Package.ProtocolBase));
	}
}

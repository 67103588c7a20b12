/// <summary>
/// Binds C2035_GC_GANG_BACK_MERCENARY for Lua through SLua, with a constructor, a constant CmdKey
/// and the read-write instance fields status, index, holdGangCoin and rentGangCoin. Lua calls one
/// of these static callbacks for each field access. Getters check self, push the field and return
/// 1, while setters read slot 2 into the field's C# type and return 0. Exceptions in any callback
/// become Lua errors carrying the exception text. Scripts can see none of this until reg registers
/// the type on that Lua state.
/// </summary>
public class Lua_C2035_GC_GANG_BACK_MERCENARY : SLua.LuaObject {
	/// <summary>
	/// Builds an object with default field values and leaves it on the stack for Lua; returning 1
	/// counts that one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			C2035_GC_GANG_BACK_MERCENARY o;
			o=new C2035_GC_GANG_BACK_MERCENARY();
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
			// The constant is pushed without reading any instance, so it is the same for every
			// object and for the type itself.
			SLua.LuaObject.pushValue(l,20351074);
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
			C2035_GC_GANG_BACK_MERCENARY self=(C2035_GC_GANG_BACK_MERCENARY)SLua.LuaObject.checkSelf(l);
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
			C2035_GC_GANG_BACK_MERCENARY self=(C2035_GC_GANG_BACK_MERCENARY)SLua.LuaObject.checkSelf(l);
			short v;
			// status is read as short, while index and the two coin fields are read as int; the
			// type of the out variable picks which checkType overload runs.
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
	static public int get_index(System.IntPtr l) {
		try {
			C2035_GC_GANG_BACK_MERCENARY self=(C2035_GC_GANG_BACK_MERCENARY)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.index);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_index(System.IntPtr l) {
		try {
			C2035_GC_GANG_BACK_MERCENARY self=(C2035_GC_GANG_BACK_MERCENARY)SLua.LuaObject.checkSelf(l);
			int v;
			// index is stored as given, with no range check here, so a negative or large value
			// from Lua passes through unchanged.
			SLua.LuaObject.checkType(l,2,out v);
			self.index=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_holdGangCoin(System.IntPtr l) {
		try {
			C2035_GC_GANG_BACK_MERCENARY self=(C2035_GC_GANG_BACK_MERCENARY)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.holdGangCoin);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_holdGangCoin(System.IntPtr l) {
		try {
			C2035_GC_GANG_BACK_MERCENARY self=(C2035_GC_GANG_BACK_MERCENARY)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			self.holdGangCoin=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_rentGangCoin(System.IntPtr l) {
		try {
			C2035_GC_GANG_BACK_MERCENARY self=(C2035_GC_GANG_BACK_MERCENARY)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.rentGangCoin);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_rentGangCoin(System.IntPtr l) {
		try {
			C2035_GC_GANG_BACK_MERCENARY self=(C2035_GC_GANG_BACK_MERCENARY)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			self.rentGangCoin=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Fills the type table opened by getTypeTable with one entry per Lua name, then
	/// createTypeMetatable closes it with the constructor and ProtocolBase as parent; getTypeTable
	/// has to come first and createTypeMetatable last.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"C2035_GC_GANG_BACK_MERCENARY");
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		SLua.LuaObject.addMember(l,"index",get_index,set_index,true);
		SLua.LuaObject.addMember(l,"holdGangCoin",get_holdGangCoin,set_holdGangCoin,true);
		SLua.LuaObject.addMember(l,"rentGangCoin",get_rentGangCoin,set_rentGangCoin,true);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C2035_GC_GANG_BACK_MERCENARY),typeof(Net.Package.ProtocolBase));
	}
}

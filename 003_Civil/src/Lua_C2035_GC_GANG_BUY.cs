/// <summary>
/// Makes C2035_GC_GANG_BUY usable from Lua through SLua, exposing a constructor, the constant
/// CmdKey, and getters and setters for status, shopId, gangCoin and crystal. Each callback reads
/// from and writes to the Lua stack of the state it is given. Failures inside a callback are caught
/// and raised again in Lua with the exception text. reg wires the callbacks to their Lua names and
/// must run before scripts use the type.
/// </summary>
public class Lua_C2035_GC_GANG_BUY : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			C2035_GC_GANG_BUY o;
			o=new C2035_GC_GANG_BUY();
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
			// No instance is needed here because the value is fixed in this callback; there is no
			// setter, so changing it means editing this line.
			SLua.LuaObject.pushValue(l,20351022);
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
			C2035_GC_GANG_BUY self=(C2035_GC_GANG_BUY)SLua.LuaObject.checkSelf(l);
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
			C2035_GC_GANG_BUY self=(C2035_GC_GANG_BUY)SLua.LuaObject.checkSelf(l);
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
	static public int get_shopId(System.IntPtr l) {
		try {
			// Lua passes the object as the first argument; checkSelf fetches it and the cast
			// requires it to be a C2035_GC_GANG_BUY.
			C2035_GC_GANG_BUY self=(C2035_GC_GANG_BUY)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.shopId);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_shopId(System.IntPtr l) {
		try {
			C2035_GC_GANG_BUY self=(C2035_GC_GANG_BUY)SLua.LuaObject.checkSelf(l);
			// shopId is short like status, unlike gangCoin and crystal, which use int, so the
			// short overload of checkType is the one chosen here.
			short v;
			SLua.LuaObject.checkType(l,2,out v);
			self.shopId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_gangCoin(System.IntPtr l) {
		try {
			C2035_GC_GANG_BUY self=(C2035_GC_GANG_BUY)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.gangCoin);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangCoin(System.IntPtr l) {
		try {
			C2035_GC_GANG_BUY self=(C2035_GC_GANG_BUY)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			// The value from slot 2 overwrites gangCoin directly; nothing here compares it with
			// crystal or checks its range.
			self.gangCoin=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_crystal(System.IntPtr l) {
		try {
			C2035_GC_GANG_BUY self=(C2035_GC_GANG_BUY)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.crystal);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_crystal(System.IntPtr l) {
		try {
			C2035_GC_GANG_BUY self=(C2035_GC_GANG_BUY)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			self.crystal=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Registration order matters: getTypeTable first, then one addMember per exposed name, and
	/// createTypeMetatable last with ProtocolBase as the parent type.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"C2035_GC_GANG_BUY");
		// false and a null setter make CmdKey a static read-only entry, whereas the instance
		// fields below pass true.
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		SLua.LuaObject.addMember(l,"shopId",get_shopId,set_shopId,true);
		SLua.LuaObject.addMember(l,"gangCoin",get_gangCoin,set_gangCoin,true);
		SLua.LuaObject.addMember(l,"crystal",get_crystal,set_crystal,true);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C2035_GC_GANG_BUY),typeof(Net.Package.ProtocolBase));
	}
}

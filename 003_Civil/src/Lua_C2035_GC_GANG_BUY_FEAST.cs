/// <summary>
/// Exposes C2035_GC_GANG_BUY_FEAST to Lua through SLua. Scripts can create one, read its constant
/// CmdKey, and read or write status and feastModelId, and every C# exception is raised back into
/// Lua as an error. reg must run on a Lua state before any of these callbacks can be reached.
/// </summary>
public class Lua_C2035_GC_GANG_BUY_FEAST : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			C2035_GC_GANG_BUY_FEAST o;
			o=new C2035_GC_GANG_BUY_FEAST();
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
			// Pushed as a literal with no self check, so it can be read without an object.
			SLua.LuaObject.pushValue(l,20351096);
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
			C2035_GC_GANG_BUY_FEAST self=(C2035_GC_GANG_BUY_FEAST)SLua.LuaObject.checkSelf(l);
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
			C2035_GC_GANG_BUY_FEAST self=(C2035_GC_GANG_BUY_FEAST)SLua.LuaObject.checkSelf(l);
			short v;
			// Slot 2 is read as short for status, while feastModelId below is read as int.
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
	static public int get_feastModelId(System.IntPtr l) {
		try {
			C2035_GC_GANG_BUY_FEAST self=(C2035_GC_GANG_BUY_FEAST)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.feastModelId);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_feastModelId(System.IntPtr l) {
		try {
			C2035_GC_GANG_BUY_FEAST self=(C2035_GC_GANG_BUY_FEAST)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			// The int from slot 2 replaces feastModelId with no range check here.
			self.feastModelId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Builds the Lua type table for this packet: CmdKey as static and read-only, the two fields as
	/// instance properties, then createTypeMetatable with the constructor and ProtocolBase as
	/// parent; this sequence must stay in order.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"C2035_GC_GANG_BUY_FEAST");
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		SLua.LuaObject.addMember(l,"feastModelId",get_feastModelId,set_feastModelId,true);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C2035_GC_GANG_BUY_FEAST),typeof(Net.Package.ProtocolBase));
	}
}

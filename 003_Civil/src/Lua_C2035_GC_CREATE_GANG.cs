/// <summary>
/// Exposes the C2035_GC_CREATE_GANG packet type to Lua through SLua. Scripts can construct an
/// instance, read a fixed CmdKey, and read or write status, gangName, iconId, gangColor and
/// approveRule. Every callback takes the Lua state pointer, reads its arguments from the Lua stack,
/// and returns how many values it pushed back. The callbacks do nothing until reg has run on a Lua
/// state and bound each one to its Lua name.
/// </summary>
public class Lua_C2035_GC_CREATE_GANG : SLua.LuaObject {
	/// <summary>
	/// Called when a script creates a new C2035_GC_CREATE_GANG; it ignores any arguments and pushes
	/// the fresh object, and 1 is the count of values left for Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			C2035_GC_CREATE_GANG o;
			o=new C2035_GC_CREATE_GANG();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// A C# exception is turned into a Lua error carrying the exception text, so the
			// failure surfaces in the calling script instead of escaping the native callback; the
			// 0 below is there for the int signature.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// CmdKey reads no instance and pushes the same constant every time, which is why reg registers
	/// it as static with no setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CmdKey(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l,20351010);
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
			// checkSelf takes the object from the first stack slot; if that slot does not hold a
			// C2035_GC_CREATE_GANG, the check or the cast fails and the catch reports it.
			C2035_GC_CREATE_GANG self=(C2035_GC_CREATE_GANG)SLua.LuaObject.checkSelf(l);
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
			C2035_GC_CREATE_GANG self=(C2035_GC_CREATE_GANG)SLua.LuaObject.checkSelf(l);
			short v;
			// The new value sits in slot 2, after self, and is read as short to match status; a
			// value that cannot be read that way ends as a Lua error.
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
	static public int get_gangName(System.IntPtr l) {
		try {
			C2035_GC_CREATE_GANG self=(C2035_GC_CREATE_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.gangName);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangName(System.IntPtr l) {
		try {
			C2035_GC_CREATE_GANG self=(C2035_GC_CREATE_GANG)SLua.LuaObject.checkSelf(l);
			string v;
			SLua.LuaObject.checkType(l,2,out v);
			self.gangName=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_iconId(System.IntPtr l) {
		try {
			C2035_GC_CREATE_GANG self=(C2035_GC_CREATE_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.iconId);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_iconId(System.IntPtr l) {
		try {
			C2035_GC_CREATE_GANG self=(C2035_GC_CREATE_GANG)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			self.iconId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_gangColor(System.IntPtr l) {
		try {
			C2035_GC_CREATE_GANG self=(C2035_GC_CREATE_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.gangColor);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangColor(System.IntPtr l) {
		try {
			C2035_GC_CREATE_GANG self=(C2035_GC_CREATE_GANG)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			self.gangColor=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_approveRule(System.IntPtr l) {
		try {
			C2035_GC_CREATE_GANG self=(C2035_GC_CREATE_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.approveRule);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_approveRule(System.IntPtr l) {
		try {
			C2035_GC_CREATE_GANG self=(C2035_GC_CREATE_GANG)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			self.approveRule=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Must run once per Lua state before scripts touch this type; getTypeTable opens the table
	/// that the addMember calls fill and createTypeMetatable finishes, so that order has to stay.
	/// </summary>
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"C2035_GC_CREATE_GANG");
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		SLua.LuaObject.addMember(l,"gangName",get_gangName,set_gangName,true);
		SLua.LuaObject.addMember(l,"iconId",get_iconId,set_iconId,true);
		SLua.LuaObject.addMember(l,"gangColor",get_gangColor,set_gangColor,true);
		SLua.LuaObject.addMember(l,"approveRule",get_approveRule,set_approveRule,true);
		// Passing constructor lets Lua create instances, and naming ProtocolBase as the base type
		// links this type to the members registered for its parent.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C2035_GC_CREATE_GANG),typeof(Net.Package.ProtocolBase));
	}
}

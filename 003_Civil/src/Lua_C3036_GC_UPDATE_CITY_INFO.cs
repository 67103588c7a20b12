/*
 * Binds C3036_GC_UPDATE_CITY_INFO to Lua through SLua, so scripts can construct it and read or
 * write its nine data fields plus a fixed command key. Each field has a getter that pushes its
 * value and a setter that reads a typed value from stack slot 2 into the object found in slot 1.
 * reg puts all of these under their Lua names and attaches the constructor and the parent
 * ProtocolBase. Every callback returns the number of values it pushed. Any exception, such as a
 * failed self or argument check, turns into a Lua error with the exception text.
 */
using System;
using LuaInterface;
using SLua;
using Net.Package;
public class Lua_C3036_GC_UPDATE_CITY_INFO : LuaObject {
	public Lua_C3036_GC_UPDATE_CITY_INFO(){
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO o;
			o=new C3036_GC_UPDATE_CITY_INFO();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_CmdKey(IntPtr l) {
		try {
			pushValue(l,30361011);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_status(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			pushValue(l,self.status);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_status(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			System.Int16 v;
			checkType(l,2,out v);
			self.status=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_id(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			pushValue(l,self.id);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_id(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.id=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_castellanId(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			pushValue(l,self.castellanId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_castellanId(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			System.Int64 v;
			checkType(l,2,out v);
			self.castellanId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_castellanName(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			pushValue(l,self.castellanName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_castellanName(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.castellanName=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_castellanIcon(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			pushValue(l,self.castellanIcon);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_castellanIcon(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.castellanIcon=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_gangId(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			pushValue(l,self.gangId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gangId(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			System.Int64 v;
			checkType(l,2,out v);
			self.gangId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_gangName(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			pushValue(l,self.gangName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gangName(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.gangName=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_gangIcon(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			pushValue(l,self.gangIcon);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gangIcon(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.gangIcon=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_flagColor(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			pushValue(l,self.flagColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_flagColor(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_INFO self=(C3036_GC_UPDATE_CITY_INFO)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.flagColor=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Each name string given to addMember is the key scripts use, so renaming a C# field does not
	/// change the Lua name unless the string here changes too. All data fields pass true with both
	/// accessors, CmdKey passes false with only a getter, and createTypeMetatable comes after every
	/// addMember call.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"C3036_GC_UPDATE_CITY_INFO");
		addMember(l,"CmdKey",get_CmdKey,null,false);
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"castellanId",get_castellanId,set_castellanId,true);
		addMember(l,"castellanName",get_castellanName,set_castellanName,true);
		addMember(l,"castellanIcon",get_castellanIcon,set_castellanIcon,true);
		addMember(l,"gangId",get_gangId,set_gangId,true);
		addMember(l,"gangName",get_gangName,set_gangName,true);
		addMember(l,"gangIcon",get_gangIcon,set_gangIcon,true);
		addMember(l,"flagColor",get_flagColor,set_flagColor,true);
		createTypeMetatable(l,constructor, typeof(C3036_GC_UPDATE_CITY_INFO),typeof(ProtocolBase));
	}
}

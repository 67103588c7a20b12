/*
 * Lets Lua scripts create and read or write C3036_GC_UPDATE_CITY_DUN_STAR messages through SLua.
 * reg builds the Lua type table, binds each member name to a static getter or setter here, and
 * attaches the constructor and the parent type ProtocolBase. Each callback reads its arguments
 * from the Lua stack and returns how many values it pushed. An exception is reported as a Lua
 * error carrying the exception text.
 */
using System;
using LuaInterface;
using SLua;
using Net.Package;
public class Lua_C3036_GC_UPDATE_CITY_DUN_STAR : LuaObject {
	public Lua_C3036_GC_UPDATE_CITY_DUN_STAR(){
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_DUN_STAR o;
			o=new C3036_GC_UPDATE_CITY_DUN_STAR();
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
			pushValue(l,30361010);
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
			C3036_GC_UPDATE_CITY_DUN_STAR self=(C3036_GC_UPDATE_CITY_DUN_STAR)checkSelf(l);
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
			C3036_GC_UPDATE_CITY_DUN_STAR self=(C3036_GC_UPDATE_CITY_DUN_STAR)checkSelf(l);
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
	static public int get_cityDungeon(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_DUN_STAR self=(C3036_GC_UPDATE_CITY_DUN_STAR)checkSelf(l);
			pushValue(l,self.cityDungeon);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cityDungeon(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_DUN_STAR self=(C3036_GC_UPDATE_CITY_DUN_STAR)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.cityDungeon=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_star(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_DUN_STAR self=(C3036_GC_UPDATE_CITY_DUN_STAR)checkSelf(l);
			pushValue(l,self.star);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_star(IntPtr l) {
		try {
			C3036_GC_UPDATE_CITY_DUN_STAR self=(C3036_GC_UPDATE_CITY_DUN_STAR)checkSelf(l);
			System.Byte v;
			checkType(l,2,out v);
			self.star=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// The addMember calls sit between getTypeTable, which opens the table under the C# type name,
	/// and createTypeMetatable, which takes the constructor and names ProtocolBase as parent.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"C3036_GC_UPDATE_CITY_DUN_STAR");
		addMember(l,"CmdKey",get_CmdKey,null,false);
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"cityDungeon",get_cityDungeon,set_cityDungeon,true);
		addMember(l,"star",get_star,set_star,true);
		createTypeMetatable(l,constructor, typeof(C3036_GC_UPDATE_CITY_DUN_STAR),typeof(ProtocolBase));
	}
}

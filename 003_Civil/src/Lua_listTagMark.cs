/*
 * Binds listTagMark for Lua with an int dayTag and a typeMarkList array of listTypeMark. Both are
 * get/set properties registered in reg alongside a constructor. Each callback takes the target
 * object from the Lua stack, reads or writes one field, and reports its result count, turning
 * exceptions into Lua errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listTagMark : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			listTagMark o;
			o=new listTagMark();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_dayTag(IntPtr l) {
		try {
			listTagMark self=(listTagMark)checkSelf(l);
			pushValue(l,self.dayTag);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_dayTag(IntPtr l) {
		try {
			listTagMark self=(listTagMark)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.dayTag=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_typeMarkList(IntPtr l) {
		try {
			listTagMark self=(listTagMark)checkSelf(l);
			// Pushes the listTypeMark array as a single Lua value; returning 1 reports that one
			// result.
			pushValue(l,self.typeMarkList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_typeMarkList(IntPtr l) {
		try {
			listTagMark self=(listTagMark)checkSelf(l);
			listTypeMark[] v;
			// The replacement list is Lua argument 2, read as a listTypeMark array and assigned as
			// a whole.
			checkType(l,2,out v);
			self.typeMarkList=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		getTypeTable(l,"listTagMark");
		addMember(l,"dayTag",get_dayTag,set_dayTag,true);
		addMember(l,"typeMarkList",get_typeMarkList,set_typeMarkList,true);
		createTypeMetatable(l,constructor, typeof(listTagMark),typeof(Net.Package.ProtocolBase));
	}
}

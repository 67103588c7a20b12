/*
 * Gives Lua scripts the listSystemAttrs type, with a short attrKey and an int attrValue, each
 * readable and writable through a getter and setter registered in reg. Callbacks fetch the object
 * with checkSelf, move one field across the Lua stack, and raise a Lua error on any exception.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listSystemAttrs : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			listSystemAttrs o;
			o=new listSystemAttrs();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_attrKey(IntPtr l) {
		try {
			listSystemAttrs self=(listSystemAttrs)checkSelf(l);
			pushValue(l,self.attrKey);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_attrKey(IntPtr l) {
		try {
			listSystemAttrs self=(listSystemAttrs)checkSelf(l);
			short v;
			// attrKey is read as a short, while attrValue below is read as an int; each setter
			// must use its own field's type.
			checkType(l,2,out v);
			self.attrKey=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_attrValue(IntPtr l) {
		try {
			listSystemAttrs self=(listSystemAttrs)checkSelf(l);
			pushValue(l,self.attrValue);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_attrValue(IntPtr l) {
		try {
			listSystemAttrs self=(listSystemAttrs)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.attrValue=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Registers both properties, then the constructor and the parent type
	/// Net.Package.ProtocolBase.
	/// </summary>
	public static void reg(IntPtr l) {
		getTypeTable(l,"listSystemAttrs");
		addMember(l,"attrKey",get_attrKey,set_attrKey,true);
		addMember(l,"attrValue",get_attrValue,set_attrValue,true);
		createTypeMetatable(l,constructor, typeof(listSystemAttrs),typeof(Net.Package.ProtocolBase));
	}
}

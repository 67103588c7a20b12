/*
 * Exposes NoticePanel to Lua with a constructor and SetData, which takes a JsonArray from slot 2
 * and passes it to the panel instance in slot 1.
 */
using System;
using LuaInterface;
using SLua;
using SimpleJson;
public class Lua_NoticePanel : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			NoticePanel o;
			o=new NoticePanel();
			// The UnityEngine.Object cast selects the Unity-object overload of pushValue rather
			// than the plain object overload.
			pushValue(l,(UnityEngine.Object)o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetData(IntPtr l) {
		try {
			NoticePanel self=(NoticePanel)checkSelf(l);
			JsonArray a1;
			checkType<JsonArray>(l,2,out a1);
			self.SetData(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"NoticePanel");
		addMember(l,SetData);
		// JallavanDialogBase is given as the parent type, so members of that base class resolve on
		// NoticePanel instances.
		createTypeMetatable(l,constructor, typeof(NoticePanel),typeof(JallavanDialogBase));
	}
}

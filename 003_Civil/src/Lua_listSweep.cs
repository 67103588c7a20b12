/*
 * Lets Lua scripts create listSweep objects and read or replace their rewardList array through one
 * property registered in reg. Each callback takes the object from the Lua stack, touches that
 * single field, and turns exceptions into Lua errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listSweep : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			listSweep o;
			o=new listSweep();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_rewardList(IntPtr l) {
		try {
			listSweep self=(listSweep)checkSelf(l);
			pushValue(l,self.rewardList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_rewardList(IntPtr l) {
		try {
			listSweep self=(listSweep)checkSelf(l);
			RewardList[] v;
			// Reads Lua argument 2 as a RewardList array and stores it as the whole new list.
			checkType(l,2,out v);
			self.rewardList=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		getTypeTable(l,"listSweep");
		addMember(l,"rewardList",get_rewardList,set_rewardList,true);
		createTypeMetatable(l,constructor, typeof(listSweep),typeof(Net.Package.ProtocolBase));
	}
}

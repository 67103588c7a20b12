/// <summary>
/// Lets Lua scripts create and edit C3036_GC_CITY_GET_WAR_LOGS message objects through SLua. reg
/// registers a read-only CmdKey and three read/write fields: the Int16 status, an array of
/// listCityWarLog entries and an array of RewardList entries. Each field callback takes the object
/// from stack slot 1. Getters push the field and return 1, and setters convert slot 2 and return 0.
/// Any exception is passed to Lua as an error through luaL_error with the exception text.
/// </summary>
public class Lua_C3036_GC_CITY_GET_WAR_LOGS : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_WAR_LOGS o;
			o=new C3036_GC_CITY_GET_WAR_LOGS();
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
			// This fixed number differs from the one the stronghold info binding pushes. It is the
			// same for every instance, so no object is read.
			SLua.LuaObject.pushValue(l,30361054);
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
			C3036_GC_CITY_GET_WAR_LOGS self=(C3036_GC_CITY_GET_WAR_LOGS)SLua.LuaObject.checkSelf(l);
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
			C3036_GC_CITY_GET_WAR_LOGS self=(C3036_GC_CITY_GET_WAR_LOGS)SLua.LuaObject.checkSelf(l);
			System.Int16 v;
			// A status value that cannot be converted to Int16 throws before the assignment, so
			// the field is left as it was.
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
	static public int get_cityWarLogList(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_WAR_LOGS self=(C3036_GC_CITY_GET_WAR_LOGS)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.cityWarLogList);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_cityWarLogList(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_WAR_LOGS self=(C3036_GC_CITY_GET_WAR_LOGS)SLua.LuaObject.checkSelf(l);
			listCityWarLog[] v;
			// The converted listCityWarLog array replaces cityWarLogList as a whole; no merging
			// with earlier entries happens here.
			SLua.LuaObject.checkType(l,2,out v);
			self.cityWarLogList=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_rewardList(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_WAR_LOGS self=(C3036_GC_CITY_GET_WAR_LOGS)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.rewardList);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_rewardList(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_WAR_LOGS self=(C3036_GC_CITY_GET_WAR_LOGS)SLua.LuaObject.checkSelf(l);
			RewardList[] v;
			// rewardList is replaced in the same whole-array way, with RewardList elements.
			SLua.LuaObject.checkType(l,2,out v);
			self.rewardList=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(System.IntPtr l) {
		// The member table must be opened before the addMember calls fill it, and
		// createTypeMetatable comes last to attach the constructor and the ProtocolBase parent.
		SLua.LuaObject.getTypeTable(l,"C3036_GC_CITY_GET_WAR_LOGS");
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		SLua.LuaObject.addMember(l,"cityWarLogList",get_cityWarLogList,set_cityWarLogList,true);
		SLua.LuaObject.addMember(l,"rewardList",get_rewardList,set_rewardList,true);
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C3036_GC_CITY_GET_WAR_LOGS),typeof(Net.Package.ProtocolBase));
	}
}

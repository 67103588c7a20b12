/*
 * Exposes the fields of a C2035_GC_GET_FEAST_INFO packet object to Lua scripts through SLua
 * callbacks. reg builds the Lua type: it opens a type table by name, attaches a getter for each
 * member and a setter for all but CmdKey, then creates the metatable with constructor and
 * ProtocolBase as parent. Each callback receives the Lua state pointer, reads its arguments from
 * the Lua stack and returns how many values it pushed. Instance callbacks take the packet as
 * argument 1, and setters take the new value as argument 2. Exceptions are turned into Lua errors
 * rather than left to escape into native code.
 */
using System;
using Net.Package;

public class Lua_C2035_GC_GET_FEAST_INFO : SLua.LuaObject {
	public Lua_C2035_GC_GET_FEAST_INFO() {
	}
	
	/// <summary>
	/// Runs when Lua calls the type as a constructor: it builds an empty packet with the
	/// parameterless constructor, pushes it, and returns 1 because one value is left on the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			C2035_GC_GET_FEAST_INFO o = new C2035_GC_GET_FEAST_INFO();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e) {
			// Exceptions must not unwind across the native Lua call boundary, so the text goes to
			// luaL_error, which raises it as a Lua error; the 0 reports no pushed results.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Pushes a fixed integer written here and never calls checkSelf, so it needs no instance and
	/// gives the same value on every call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CmdKey(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, 20351100);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_status(System.IntPtr l) {
		try {
			// checkSelf takes argument 1 as the packet; a missing or wrong self throws, and the
			// catch below reports it.
			C2035_GC_GET_FEAST_INFO self=(C2035_GC_GET_FEAST_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.status);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Pattern shared by every setter here: argument 1 is the packet and argument 2 the new value,
	/// and 0 is returned because an assignment gives nothing back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_status(System.IntPtr l) {
		try {
			C2035_GC_GET_FEAST_INFO self=(C2035_GC_GET_FEAST_INFO)SLua.LuaObject.checkSelf(l);
			System.Int16 v;
			// Reads the value as Int16 to match the field. If argument 2 cannot be converted,
			// checkType throws before the assignment, so the field keeps its old value.
			SLua.LuaObject.checkType(l,2,out v);
			self.status=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_feastCount(System.IntPtr l) {
		try {
			C2035_GC_GET_FEAST_INFO self=(C2035_GC_GET_FEAST_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.feastCount);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_feastCount(System.IntPtr l) {
		try {
			C2035_GC_GET_FEAST_INFO self=(C2035_GC_GET_FEAST_INFO)SLua.LuaObject.checkSelf(l);
			// Unlike status, the counters are read as Int32.
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.feastCount=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_buyCount(System.IntPtr l) {
		try {
			C2035_GC_GET_FEAST_INFO self=(C2035_GC_GET_FEAST_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.buyCount);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_buyCount(System.IntPtr l) {
		try {
			C2035_GC_GET_FEAST_INFO self=(C2035_GC_GET_FEAST_INFO)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.buyCount=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_feastModelId(System.IntPtr l) {
		try {
			C2035_GC_GET_FEAST_INFO self=(C2035_GC_GET_FEAST_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.feastModelId);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_feastModelId(System.IntPtr l) {
		try {
			C2035_GC_GET_FEAST_INFO self=(C2035_GC_GET_FEAST_INFO)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.feastModelId=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_receivedCount(System.IntPtr l) {
		try {
			C2035_GC_GET_FEAST_INFO self=(C2035_GC_GET_FEAST_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.receivedCount);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_receivedCount(System.IntPtr l) {
		try {
			C2035_GC_GET_FEAST_INFO self=(C2035_GC_GET_FEAST_INFO)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.receivedCount=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_endTime(System.IntPtr l) {
		try {
			C2035_GC_GET_FEAST_INFO self=(C2035_GC_GET_FEAST_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.endTime);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_endTime(System.IntPtr l) {
		try {
			C2035_GC_GET_FEAST_INFO self=(C2035_GC_GET_FEAST_INFO)SLua.LuaObject.checkSelf(l);
			// endTime is read as Int64, the widest integer type in this packet.
			System.Int64 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.endTime=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_logList(System.IntPtr l) {
		try {
			C2035_GC_GET_FEAST_INFO self=(C2035_GC_GET_FEAST_INFO)SLua.LuaObject.checkSelf(l);
			// Pushes the logList array as the packet holds it.
			SLua.LuaObject.pushValue(l,self.logList);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_logList(System.IntPtr l) {
		try {
			C2035_GC_GET_FEAST_INFO self=(C2035_GC_GET_FEAST_INFO)SLua.LuaObject.checkSelf(l);
			// The whole array is replaced in one step through the generic checkType<listLog[]>,
			// because there is no setter for single elements.
			listLog[] v;
			SLua.LuaObject.checkType<listLog[]>(l,2,out v);
			self.logList=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	static public void reg(System.IntPtr l) {
		// Opens the type table under the packet's name. The addMember calls after it write into
		// that table, so this call must run first.
		SLua.LuaObject.getTypeTable(l,"C2035_GC_GET_FEAST_INFO");
		// The null setter makes CmdKey read-only from Lua. Its flag is false, while every field
		// member passes true, which matches a getter that never reads an instance.
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		SLua.LuaObject.addMember(l,"feastCount",get_feastCount,set_feastCount,true);
		SLua.LuaObject.addMember(l,"buyCount",get_buyCount,set_buyCount,true);
		SLua.LuaObject.addMember(l,"feastModelId",get_feastModelId,set_feastModelId,true);
		SLua.LuaObject.addMember(l,"receivedCount",get_receivedCount,set_receivedCount,true);
		SLua.LuaObject.addMember(l,"endTime",get_endTime,set_endTime,true);
		SLua.LuaObject.addMember(l,"logList",get_logList,set_logList,true);
		// Runs last, so the metatable is built once all members exist. It makes constructor the
		// Lua-side creator and registers ProtocolBase as the parent type.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C2035_GC_GET_FEAST_INFO),typeof(ProtocolBase));
	}
}

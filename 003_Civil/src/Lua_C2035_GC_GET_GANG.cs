/*
 * Binds the fields of a C2035_GC_GET_GANG packet to Lua, so scripts can create the packet, read
 * every member and write every member except CmdKey. reg registers all members on a type table
 * named after the packet and finally builds its metatable with ProtocolBase as parent. Getters and
 * setters follow one pattern: they fetch the packet from Lua argument 1 with checkSelf, then
 * either push the field or convert argument 2 to the field's exact C# type and assign it. Field
 * types range over Byte, Int16, Int32, Int64 and string, so each setter converts the Lua value its
 * own way. Any conversion or cast failure is reported to Lua as an error, not thrown into native
 * code.
 */
using System;
using Net.Package;

public class Lua_C2035_GC_GET_GANG : SLua.LuaObject {
	public Lua_C2035_GC_GET_GANG() {
	}
	
	/// <summary>
	/// Lua constructor callback: it creates a packet with default field values, pushes it as the
	/// single result and returns 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG o = new C2035_GC_GET_GANG();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e) {
			// luaL_error turns the exception text into a Lua error so that no managed exception
			// crosses into the native Lua runtime; the 0 reports that nothing was pushed.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	/// <summary>
	/// Pushes a constant written in this method rather than read from a packet. It needs no self
	/// argument, and reg gives it no setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CmdKey(System.IntPtr l) {
		try {
			SLua.LuaObject.pushValue(l, 20351004);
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
			// checkSelf returns argument 1 as an object. If that object is not a
			// C2035_GC_GET_GANG, the cast throws and the catch reports the error to Lua.
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.status);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_status(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			// status is read as Int16, so a value that checkType cannot convert to that type
			// throws before the assignment and the field keeps its old value.
			System.Int16 v;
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
	static public int get_gangNotice(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.gangNotice);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangNotice(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			// Lua strings arrive as C# strings, and the notice is stored as given: nothing here
			// checks its length or content.
			string v;
			SLua.LuaObject.checkType(l,2,out v);
			self.gangNotice=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_job(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.job);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_job(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			// job is a Byte field, so it holds 0 to 255.
			System.Byte v;
			SLua.LuaObject.checkType(l,2,out v);
			self.job=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isApply(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.isApply);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isApply(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			// isApply is stored as a Byte, not a bool, so Lua scripts handle it as a number.
			System.Byte v;
			SLua.LuaObject.checkType(l,2,out v);
			self.isApply=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_dismissTime(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.dismissTime);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_dismissTime(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			// dismissTime is read as Int64.
			System.Int64 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.dismissTime=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_gangId(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.gangId);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangId(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			// gangId, like dismissTime, uses Int64, while iconId and gangLevel below use Int32.
			System.Int64 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.gangId=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_iconId(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.iconId);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_iconId(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			// Conversion happens before assignment, so a failed read leaves iconId unchanged.
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.iconId=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_gangName(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.gangName);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangName(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			// gangName is assigned as received, in the same way as gangNotice and leaderName.
			string v;
			SLua.LuaObject.checkType(l,2,out v);
			self.gangName=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_gangLevel(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.gangLevel);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangLevel(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.gangLevel=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_leaderName(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.leaderName);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_leaderName(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			// The leader name is stored as given, with no link to any other field of the packet.
			string v;
			SLua.LuaObject.checkType(l,2,out v);
			self.leaderName=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_gangNum(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.gangNum);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangNum(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			// gangNum is an Int16, so it holds -32768 to 32767.
			System.Int16 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.gangNum=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_gangMaxNum(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.gangMaxNum);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangMaxNum(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			// gangMaxNum is also Int16 and is set on its own; nothing here ties it to gangNum.
			System.Int16 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.gangMaxNum=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_cont(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.cont);
			return 1;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_cont(System.IntPtr l) {
		try {
			C2035_GC_GET_GANG self=(C2035_GC_GET_GANG)SLua.LuaObject.checkSelf(l);
			// cont is read as Int32.
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.cont=v;
			return 0;
		}
		catch (Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	
	static public void reg(System.IntPtr l) {
		// Opens the type table for this packet name. Every addMember call below writes into it, so
		// this must run first.
		SLua.LuaObject.getTypeTable(l,"C2035_GC_GET_GANG");
		// CmdKey is read-only because its setter is null. Its false flag differs from the true
		// passed for each field, which matches a getter that uses no instance.
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		SLua.LuaObject.addMember(l,"gangNotice",get_gangNotice,set_gangNotice,true);
		SLua.LuaObject.addMember(l,"job",get_job,set_job,true);
		SLua.LuaObject.addMember(l,"isApply",get_isApply,set_isApply,true);
		SLua.LuaObject.addMember(l,"dismissTime",get_dismissTime,set_dismissTime,true);
		SLua.LuaObject.addMember(l,"gangId",get_gangId,set_gangId,true);
		SLua.LuaObject.addMember(l,"iconId",get_iconId,set_iconId,true);
		SLua.LuaObject.addMember(l,"gangName",get_gangName,set_gangName,true);
		SLua.LuaObject.addMember(l,"gangLevel",get_gangLevel,set_gangLevel,true);
		SLua.LuaObject.addMember(l,"leaderName",get_leaderName,set_leaderName,true);
		SLua.LuaObject.addMember(l,"gangNum",get_gangNum,set_gangNum,true);
		SLua.LuaObject.addMember(l,"gangMaxNum",get_gangMaxNum,set_gangMaxNum,true);
		SLua.LuaObject.addMember(l,"cont",get_cont,set_cont,true);
		// Runs after all members are added. It builds the metatable, wires constructor as the Lua
		// creator and names ProtocolBase as the parent type.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C2035_GC_GET_GANG), typeof(ProtocolBase));
	}
}

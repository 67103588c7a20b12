/*TypeDef Assembly-CSharp+Tower_lineup_ruleData*/
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Gives Lua access to Tower_lineup_ruleData. reg registers a type table with a constructor, Read
/// and Write forwarders taking ReadData and WriteData, and get/set pairs for the string fields
/// troopCondition, costCondition, __desc and desc plus the integer id. The wrappers share one
/// pattern: fetch the instance at stack slot 1, read or write one field or call one method, report
/// the number of pushed values, and map exceptions to Lua errors.
/// </summary>
public class Lua_Tower_lineup_ruleData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Tower_lineup_ruleData o;
			o=new Tower_lineup_ruleData();
			// One value goes back to Lua: the newly created object.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Reports the failure to Lua as an error carrying the exception text.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Read(IntPtr l) {
		try {
			// Method-style calls put the object first on the stack, which is why self comes from
			// checkSelf.
			Tower_lineup_ruleData self=(Tower_lineup_ruleData)checkSelf(l);
			ReadData d;
			checkType(l,2,out d);
			self.Read(d);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Write(IntPtr l) {
		try {
			Tower_lineup_ruleData self=(Tower_lineup_ruleData)checkSelf(l);
			WriteData d;
			checkType(l,2,out d);
			// Forwards the WriteData argument to the instance's own Write and returns no values.
			self.Write(d);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_troopCondition(IntPtr l) {
		try {
			Tower_lineup_ruleData self=(Tower_lineup_ruleData)checkSelf(l);
			// troopCondition is a string field; the getter pushes its current string.
			pushValue(l,self.troopCondition);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_troopCondition(IntPtr l) {
		try {
			Tower_lineup_ruleData self=(Tower_lineup_ruleData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// A string read from slot 2 overwrites troopCondition; costCondition and desc follow
			// the same path.
			self.troopCondition=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_costCondition(IntPtr l) {
		try {
			Tower_lineup_ruleData self=(Tower_lineup_ruleData)checkSelf(l);
			pushValue(l,self.costCondition);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_costCondition(IntPtr l) {
		try {
			Tower_lineup_ruleData self=(Tower_lineup_ruleData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.costCondition=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get___desc(IntPtr l) {
		try {
			Tower_lineup_ruleData self=(Tower_lineup_ruleData)checkSelf(l);
			pushValue(l,self.__desc);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set___desc(IntPtr l) {
		try {
			Tower_lineup_ruleData self=(Tower_lineup_ruleData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// __desc and desc are separate fields, each with its own getter and setter.
			self.__desc=v;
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
			Tower_lineup_ruleData self=(Tower_lineup_ruleData)checkSelf(l);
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
			Tower_lineup_ruleData self=(Tower_lineup_ruleData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// id is the only integer field here, so its setter reads an Int32.
			self.id=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_desc(IntPtr l) {
		try {
			Tower_lineup_ruleData self=(Tower_lineup_ruleData)checkSelf(l);
			pushValue(l,self.desc);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_desc(IntPtr l) {
		try {
			Tower_lineup_ruleData self=(Tower_lineup_ruleData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.desc=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Publishes this type in the given Lua state under the table name passed to getTypeTable.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"Tower_lineup_ruleData");
		// Read and Write are added as methods, while the named pairs below become properties on
		// instances.
		addMember(l,Read);
		addMember(l,Write);
		addMember(l,"troopCondition",get_troopCondition,set_troopCondition,true);
		addMember(l,"costCondition",get_costCondition,set_costCondition,true);
		addMember(l,"__desc",get___desc,set___desc,true);
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"desc",get_desc,set_desc,true);
		// Closes registration, tying constructor to the type and declaring DataBase as its parent
		// type.
		createTypeMetatable(l,constructor, typeof(Tower_lineup_ruleData),typeof(DataBase));
	}
}

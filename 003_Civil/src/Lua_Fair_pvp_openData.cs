/*
 * Gives Lua scripts access to Fair_pvp_openData objects via SLua callbacks: construction, the Read
 * and Write methods, and get/set pairs for id, startTime, endTime, order, weeks and pvpType.
 * startTime, endTime and weeks cross as strings and the others as ints, moved between the Lua
 * stack and the object without parsing or validation here. Every callback shares one shape:
 * receiver from slot 1, argument in slot 2, exceptions raised as Lua errors. reg attaches them to
 * the type table that scripts use.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_Fair_pvp_openData : LuaObject {
	public Lua_Fair_pvp_openData() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Fair_pvp_openData o;
			// Returns a fresh default object; the return of 1 is the single value left on the Lua
			// stack.
			o=new Fair_pvp_openData();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Read(IntPtr l) {
		try {
			Fair_pvp_openData self=(Fair_pvp_openData)checkSelf(l);
			ReadData a1;
			checkType<ReadData>(l,2,out a1);
			// Control passes to the object's own Read with the ReadData from slot 2; this wrapper
			// adds no checks before or after.
			self.Read(a1);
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
			Fair_pvp_openData self=(Fair_pvp_openData)checkSelf(l);
			WriteData a1;
			checkType<WriteData>(l,2,out a1);
			self.Write(a1);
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
			Fair_pvp_openData self=(Fair_pvp_openData)checkSelf(l);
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
			Fair_pvp_openData self=(Fair_pvp_openData)checkSelf(l);
			int v;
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
	static public int get_startTime(IntPtr l) {
		try {
			Fair_pvp_openData self=(Fair_pvp_openData)checkSelf(l);
			// startTime is handed to Lua as the stored string; any date or time interpretation
			// happens outside this binding.
			pushValue(l,self.startTime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_startTime(IntPtr l) {
		try {
			Fair_pvp_openData self=(Fair_pvp_openData)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// An assignment like open.startTime = value puts value in slot 2; checkType reads it
			// as a string and it overwrites the field.
			self.startTime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_endTime(IntPtr l) {
		try {
			Fair_pvp_openData self=(Fair_pvp_openData)checkSelf(l);
			pushValue(l,self.endTime);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_endTime(IntPtr l) {
		try {
			Fair_pvp_openData self=(Fair_pvp_openData)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.endTime=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_order(IntPtr l) {
		try {
			Fair_pvp_openData self=(Fair_pvp_openData)checkSelf(l);
			pushValue(l,self.order);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_order(IntPtr l) {
		try {
			Fair_pvp_openData self=(Fair_pvp_openData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// order is read as an int from slot 2: open.order = 2 stores 2 and returns 0 because a
			// setter yields nothing to Lua.
			self.order=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_weeks(IntPtr l) {
		try {
			Fair_pvp_openData self=(Fair_pvp_openData)checkSelf(l);
			pushValue(l,self.weeks);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_weeks(IntPtr l) {
		try {
			Fair_pvp_openData self=(Fair_pvp_openData)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// weeks is stored verbatim as a string, like startTime and endTime.
			self.weeks=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pvpType(IntPtr l) {
		try {
			Fair_pvp_openData self=(Fair_pvp_openData)checkSelf(l);
			pushValue(l,self.pvpType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_pvpType(IntPtr l) {
		try {
			Fair_pvp_openData self=(Fair_pvp_openData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.pvpType=v;
			return 0;
		}
		catch(Exception e) {
			// A failure here, including one from checkSelf when the receiver is not a
			// Fair_pvp_openData, becomes a Lua error in the calling script.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		getTypeTable(l,"Fair_pvp_openData");
		addMember(l,Read);
		addMember(l,Write);
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"startTime",get_startTime,set_startTime,true);
		addMember(l,"endTime",get_endTime,set_endTime,true);
		addMember(l,"order",get_order,set_order,true);
		addMember(l,"weeks",get_weeks,set_weeks,true);
		addMember(l,"pvpType",get_pvpType,set_pvpType,true);
		// The addMember calls above run against the table opened by getTypeTable, and this call
		// closes it, binding constructor as the creation call and DataBase as the parent type.
		createTypeMetatable(l,constructor, typeof(Fair_pvp_openData),typeof(DataBase));
	}
}

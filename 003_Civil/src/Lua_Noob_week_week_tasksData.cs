/*
 * Gives Lua scripts access to Noob_week_week_tasksData through SLua in the same shape as the shop
 * wrapper. reg registers Read, Write and five property pairs on a type table, then creates a
 * metatable whose parent is DataBase. Getters push one value and return 1, setters store slot 2
 * into the field and return 0, and failures are raised in Lua as errors carrying the exception
 * text.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Noob_week_week_tasksData : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Noob_week_week_tasksData o;
			o=new Noob_week_week_tasksData();
			// The object cast routes the instance through the general pushValue overload, so Lua
			// receives userdata bound to this type's metatable.
			pushValue(l,(object)o);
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
			Noob_week_week_tasksData self=(Noob_week_week_tasksData)checkSelf(l);
			ReadData a1;
			// For obj:Read(r), obj sits in slot 1 and r in slot 2; r must convert to ReadData, or
			// the call falls into the catch.
			checkType<ReadData>(l,2,out a1);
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
			Noob_week_week_tasksData self=(Noob_week_week_tasksData)checkSelf(l);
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
			Noob_week_week_tasksData self=(Noob_week_week_tasksData)checkSelf(l);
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
			Noob_week_week_tasksData self=(Noob_week_week_tasksData)checkSelf(l);
			int v;
			// For obj.id = 12 in Lua, slot 2 holds 12, which is converted to int before the field
			// is overwritten.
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
	static public int get_rewardOutputId(IntPtr l) {
		try {
			Noob_week_week_tasksData self=(Noob_week_week_tasksData)checkSelf(l);
			pushValue(l,self.rewardOutputId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rewardOutputId(IntPtr l) {
		try {
			Noob_week_week_tasksData self=(Noob_week_week_tasksData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.rewardOutputId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_targets(IntPtr l) {
		try {
			Noob_week_week_tasksData self=(Noob_week_week_tasksData)checkSelf(l);
			pushValue(l,self.targets);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_targets(IntPtr l) {
		try {
			Noob_week_week_tasksData self=(Noob_week_week_tasksData)checkSelf(l);
			string v;
			// Unlike the other setters in this class, which read an int, this one reads slot 2 as
			// a string.
			checkType(l,2,out v);
			self.targets=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_TaskNum(IntPtr l) {
		try {
			Noob_week_week_tasksData self=(Noob_week_week_tasksData)checkSelf(l);
			// TaskNum and PosX keep their capitalised names in Lua because reg registers each
			// property under the exact string given there.
			pushValue(l,self.TaskNum);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_TaskNum(IntPtr l) {
		try {
			Noob_week_week_tasksData self=(Noob_week_week_tasksData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.TaskNum=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_PosX(IntPtr l) {
		try {
			Noob_week_week_tasksData self=(Noob_week_week_tasksData)checkSelf(l);
			pushValue(l,self.PosX);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_PosX(IntPtr l) {
		try {
			Noob_week_week_tasksData self=(Noob_week_week_tasksData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.PosX=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Needs to run during Lua state setup, before scripts use Noob_week_week_tasksData.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"Noob_week_week_tasksData");
		addMember(l,Read);
		addMember(l,Write);
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"rewardOutputId",get_rewardOutputId,set_rewardOutputId,true);
		addMember(l,"targets",get_targets,set_targets,true);
		// The string is the key that Lua code uses, so renaming only the C# field still leaves
		// obj.TaskNum bound to these callbacks.
		addMember(l,"TaskNum",get_TaskNum,set_TaskNum,true);
		addMember(l,"PosX",get_PosX,set_PosX,true);
		// Naming DataBase as parent lets members declared on that base resolve on task instances
		// as well.
		createTypeMetatable(l,constructor, typeof(Noob_week_week_tasksData),typeof(DataBase));
	}
}

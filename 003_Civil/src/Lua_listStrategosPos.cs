/*
 * Exposes listStrategosPos objects to Lua scripts through SLua. reg builds a type table whose
 * seven properties each map to a getter and setter, plus a constructor that makes a new instance.
 * Every callback takes the object from the Lua stack with checkSelf, reads or writes one field,
 * and returns how many values it leaves for Lua. An exception in any callback becomes a Lua error
 * that carries the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listStrategosPos : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l) {
		try {
			listStrategosPos o;
			o=new listStrategosPos();
			pushValue(l,o);
			// Returning 1 tells Lua that one result, the newly pushed object, is on the stack.
			return 1;
		}
		catch(Exception e) {
			// The Lua error message is the exception's ToString output, so it includes the stack
			// trace; the return below only gives this path the value C# requires.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_pos(IntPtr l) {
		try {
			// checkSelf fetches the object the property is used on, which is the first Lua
			// argument; a value of another type fails the cast, and the catch turns that into a
			// Lua error.
			listStrategosPos self=(listStrategosPos)checkSelf(l);
			pushValue(l,self.pos);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_pos(IntPtr l) {
		try {
			listStrategosPos self=(listStrategosPos)checkSelf(l);
			byte v;
			// The new value is Lua argument 2 and is read as a byte to match the field; a script
			// line such as o.pos = 3 arrives with o at index 1 and 3 at index 2.
			checkType(l,2,out v);
			self.pos=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_is_talent(IntPtr l) {
		try {
			listStrategosPos self=(listStrategosPos)checkSelf(l);
			// The field is a byte, so Lua receives a number, and 0 still counts as true in a Lua
			// condition; scripts must compare the value instead of testing it directly.
			pushValue(l,self.is_talent);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_is_talent(IntPtr l) {
		try {
			listStrategosPos self=(listStrategosPos)checkSelf(l);
			byte v;
			checkType(l,2,out v);
			self.is_talent=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_is_open(IntPtr l) {
		try {
			listStrategosPos self=(listStrategosPos)checkSelf(l);
			pushValue(l,self.is_open);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_is_open(IntPtr l) {
		try {
			listStrategosPos self=(listStrategosPos)checkSelf(l);
			byte v;
			checkType(l,2,out v);
			self.is_open=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_pos_type(IntPtr l) {
		try {
			listStrategosPos self=(listStrategosPos)checkSelf(l);
			pushValue(l,self.pos_type);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_pos_type(IntPtr l) {
		try {
			listStrategosPos self=(listStrategosPos)checkSelf(l);
			byte v;
			checkType(l,2,out v);
			self.pos_type=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_has_skill(IntPtr l) {
		try {
			listStrategosPos self=(listStrategosPos)checkSelf(l);
			pushValue(l,self.has_skill);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_has_skill(IntPtr l) {
		try {
			listStrategosPos self=(listStrategosPos)checkSelf(l);
			byte v;
			checkType(l,2,out v);
			self.has_skill=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_skill_id(IntPtr l) {
		try {
			listStrategosPos self=(listStrategosPos)checkSelf(l);
			pushValue(l,self.skill_id);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_skill_id(IntPtr l) {
		try {
			listStrategosPos self=(listStrategosPos)checkSelf(l);
			int v;
			// skill_id is the only int property in this class; every other setter reads a byte.
			checkType(l,2,out v);
			self.skill_id=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_level(IntPtr l) {
		try {
			listStrategosPos self=(listStrategosPos)checkSelf(l);
			pushValue(l,self.level);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_level(IntPtr l) {
		try {
			listStrategosPos self=(listStrategosPos)checkSelf(l);
			byte v;
			checkType(l,2,out v);
			self.level=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		// Opens the table for listStrategosPos; the addMember calls below must come before
		// createTypeMetatable so they land in this table.
		getTypeTable(l,"listStrategosPos");
		// Scripts must use the string name given here, not the C# member.
		addMember(l,"pos",get_pos,set_pos,true);
		addMember(l,"is_talent",get_is_talent,set_is_talent,true);
		addMember(l,"is_open",get_is_open,set_is_open,true);
		addMember(l,"pos_type",get_pos_type,set_pos_type,true);
		addMember(l,"has_skill",get_has_skill,set_has_skill,true);
		addMember(l,"skill_id",get_skill_id,set_skill_id,true);
		addMember(l,"level",get_level,set_level,true);
		// Registers constructor as the Lua entry for creating instances and names
		// Net.Package.ProtocolBase as the parent type.
		createTypeMetatable(l,constructor, typeof(listStrategosPos),typeof(Net.Package.ProtocolBase));
	}
}

/*
 * Binds Fair_play_strategosData into SLua so Lua code can create it, run its Read and Write
 * methods, and get or set its six fields. Each callback pulls the receiver from stack slot 1 and
 * any argument from slot 2, works on the managed object, and returns the count of values it
 * pushed. That count is 1 for the constructor and getters and 0 for setters and the two methods.
 * reg wires these callbacks into a type table whose metatable names DataBase as the parent.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_Fair_play_strategosData : LuaObject {
	public Lua_Fair_play_strategosData() {}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Fair_play_strategosData o;
			// Constructed with no arguments; any Lua arguments passed to the constructor are not
			// read.
			o=new Fair_play_strategosData();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Errors go through luaL_error with the exception's ToString text, so a script sees
			// the managed stack trace of the failure.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Read(IntPtr l) {
		try {
			Fair_play_strategosData self=(Fair_play_strategosData)checkSelf(l);
			ReadData a1;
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
			Fair_play_strategosData self=(Fair_play_strategosData)checkSelf(l);
			WriteData a1;
			// Write mirrors Read: slot 2 must hold a WriteData, which is passed to the object's
			// own Write method with no checks added here.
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
			Fair_play_strategosData self=(Fair_play_strategosData)checkSelf(l);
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
			Fair_play_strategosData self=(Fair_play_strategosData)checkSelf(l);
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
	static public int get_level(IntPtr l) {
		try {
			Fair_play_strategosData self=(Fair_play_strategosData)checkSelf(l);
			pushValue(l,self.level);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_level(IntPtr l) {
		try {
			Fair_play_strategosData self=(Fair_play_strategosData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.level=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_skills(IntPtr l) {
		try {
			Fair_play_strategosData self=(Fair_play_strategosData)checkSelf(l);
			// skills is pushed as the stored string; this binding does no parsing of its content.
			pushValue(l,self.skills);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_skills(IntPtr l) {
		try {
			Fair_play_strategosData self=(Fair_play_strategosData)checkSelf(l);
			string v;
			// The string in slot 2 replaces skills as a whole; attributes below follows the same
			// pattern.
			checkType(l,2,out v);
			self.skills=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_attributes(IntPtr l) {
		try {
			Fair_play_strategosData self=(Fair_play_strategosData)checkSelf(l);
			pushValue(l,self.attributes);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_attributes(IntPtr l) {
		try {
			Fair_play_strategosData self=(Fair_play_strategosData)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.attributes=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_star(IntPtr l) {
		try {
			Fair_play_strategosData self=(Fair_play_strategosData)checkSelf(l);
			pushValue(l,self.star);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_star(IntPtr l) {
		try {
			Fair_play_strategosData self=(Fair_play_strategosData)checkSelf(l);
			int v;
			// For int fields, an assignment such as strategos.star = 3 reaches here with 3 in slot
			// 2 and is stored directly, with no range check in this layer.
			checkType(l,2,out v);
			self.star=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_strategosId(IntPtr l) {
		try {
			Fair_play_strategosData self=(Fair_play_strategosData)checkSelf(l);
			pushValue(l,self.strategosId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_strategosId(IntPtr l) {
		try {
			Fair_play_strategosData self=(Fair_play_strategosData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.strategosId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		// Six properties are registered: the string fields skills and attributes alongside four
		// int fields. Each has a getter and a setter, so every one is writable from Lua.
		getTypeTable(l,"Fair_play_strategosData");
		addMember(l,Read);
		addMember(l,Write);
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"level",get_level,set_level,true);
		addMember(l,"skills",get_skills,set_skills,true);
		addMember(l,"attributes",get_attributes,set_attributes,true);
		addMember(l,"star",get_star,set_star,true);
		addMember(l,"strategosId",get_strategosId,set_strategosId,true);
		// The constructor passed here runs when a script creates the type, and DataBase is linked
		// as the parent type of this metatable.
		createTypeMetatable(l,constructor, typeof(Fair_play_strategosData),typeof(DataBase));
	}
}

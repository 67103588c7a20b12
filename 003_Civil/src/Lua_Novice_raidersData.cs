/*
 * Exposes Novice_raidersData to Lua scripts through SLua. reg builds a Lua type table holding the
 * Read and Write methods and a getter/setter pair for each of eleven fields, then creates the
 * metatable with the constructor and DataBase as the parent type. Every callback receives the Lua
 * state pointer, takes the instance from stack slot 1 via checkSelf and any argument from slot 2
 * via checkType, and returns how many values it pushed back. Exceptions are caught and turned into
 * Lua errors carrying the exception text.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_Novice_raidersData : LuaObject {
	/// <summary>
	/// The MonoPInvokeCallback attribute lets these static methods be handed to the native Lua
	/// runtime as function pointers under ahead-of-time compilation, where Lua calls them directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Novice_raidersData o;
			// Builds the object with the parameterless constructor, so any arguments passed from
			// Lua are ignored.
			o=new Novice_raidersData();
			pushValue(l,o);
			// Returning 1 tells Lua that exactly one value, the new object, is on the stack.
			return 1;
		}
		catch(Exception e) {
			// Raises a Lua error with the full ToString text, including the stack trace, so the
			// failure surfaces in the calling script instead of as a managed exception inside the
			// native call.
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Read(IntPtr l) {
		try {
			// checkSelf reads the receiver at stack index 1, so Lua must call this with colon
			// syntax or pass the object explicitly as the first argument.
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			ReadData a1;
			// The ReadData argument sits at index 2, right after the receiver.
			checkType<ReadData>(l,2,out a1);
			self.Read(a1);
			// Returns 0 because Read hands nothing back to Lua.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Write(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			WriteData a1;
			checkType<WriteData>(l,2,out a1);
			// Mirrors Read: the WriteData taken from index 2 goes to the instance and no values
			// are returned.
			self.Write(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fonction_id(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			// Getters push one field value and return 1; an Int32 field reaches Lua as a number.
			pushValue(l,self.fonction_id);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fonction_id(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			System.Int32 v;
			// Setters take the value from index 2, because a Lua property write passes the object
			// first and the assigned value second.
			checkType(l,2,out v);
			self.fonction_id=v;
			// Returns 0 since an assignment yields no value to Lua.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get___BtnDes(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			// __BtnDes is a separate member from BtnDes; each accessor pair reads and writes only
			// its own field.
			pushValue(l,self.__BtnDes);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set___BtnDes(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.__BtnDes=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_tab(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			// tab and sub_tab are independent Int32 fields, and nothing here checks one against
			// the other; values are stored exactly as given.
			pushValue(l,self.tab);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_tab(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.tab=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_button(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			pushValue(l,self.button);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_button(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.button=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get___desc(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			pushValue(l,self.__desc);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set___desc(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// __desc is stored as given from index 2, separately from desc.
			self.__desc=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_id(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			pushValue(l,self.id);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_id(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// id is written without any uniqueness or range check at this layer.
			self.id=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get___title(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			pushValue(l,self.__title);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set___title(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.__title=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_sub_tab(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			pushValue(l,self.sub_tab);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_sub_tab(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.sub_tab=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_BtnDes(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			pushValue(l,self.BtnDes);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_BtnDes(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.BtnDes=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_desc(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			pushValue(l,self.desc);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_desc(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.desc=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_title(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			pushValue(l,self.title);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_title(IntPtr l) {
		try {
			Novice_raidersData self=(Novice_raidersData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// Last accessor pair; title and __title stay independent like the other plain and
			// double-underscore pairs.
			self.title=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Must run once per Lua state before scripts use the type; getTypeTable opens the table that
	/// the addMember calls fill and createTypeMetatable completes.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"Novice_raidersData");
		// Methods are registered under their C# names, Read and Write.
		addMember(l,Read);
		addMember(l,Write);
		// The Lua-visible name is the string given here, so renaming a C# field means updating
		// this string and its accessor pair together.
		addMember(l,"fonction_id",get_fonction_id,set_fonction_id,true);
		addMember(l,"__BtnDes",get___BtnDes,set___BtnDes,true);
		addMember(l,"tab",get_tab,set_tab,true);
		addMember(l,"button",get_button,set_button,true);
		addMember(l,"__desc",get___desc,set___desc,true);
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"__title",get___title,set___title,true);
		addMember(l,"sub_tab",get_sub_tab,set_sub_tab,true);
		addMember(l,"BtnDes",get_BtnDes,set_BtnDes,true);
		addMember(l,"desc",get_desc,set_desc,true);
		addMember(l,"title",get_title,set_title,true);
		// Attaches constructor so Lua can create instances and links DataBase as the parent type;
		// this call must come after every addMember so all members are in the table it finishes.
		createTypeMetatable(l,constructor, typeof(Novice_raidersData),typeof(DataBase));
	}
}

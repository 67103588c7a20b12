/*TypeDef Assembly-CSharp+Tower_levelData*/
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Makes Tower_levelData usable from Lua through a type table set up by reg. The table offers a
/// constructor that creates an instance, Read and Write methods that forward a ReadData or
/// WriteData to the object, and read-write properties over the string fields rulePool, outputId,
/// __name and name and the integer fields id and type. Each wrapper unpacks the Lua stack, touches
/// one field or method, and converts exceptions into Lua errors.
/// </summary>
public class Lua_Tower_levelData : LuaObject {
	/// <summary>
	/// Called from Lua to create an instance; it reads no arguments and returns one value, the new
	/// Tower_levelData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Tower_levelData o;
			o=new Tower_levelData();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// The error message is e.ToString(), so Lua sees the exception type, message and stack
			// trace.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Read(IntPtr l) {
		try {
			// The receiver must be a Tower_levelData; any other object fails the cast and lands in
			// the catch.
			Tower_levelData self=(Tower_levelData)checkSelf(l);
			ReadData d;
			// Reads the second stack slot as ReadData and passes it to the object's Read.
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
			Tower_levelData self=(Tower_levelData)checkSelf(l);
			WriteData d;
			checkType(l,2,out d);
			// The wrapper pushes nothing after Write, so it reports 0 results.
			self.Write(d);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_rulePool(IntPtr l) {
		try {
			Tower_levelData self=(Tower_levelData)checkSelf(l);
			// Returns the string in rulePool as a single Lua value.
			pushValue(l,self.rulePool);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rulePool(IntPtr l) {
		try {
			Tower_levelData self=(Tower_levelData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			// rulePool takes a System.String read from argument 2 and replaces the previous value
			// outright.
			self.rulePool=v;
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
			Tower_levelData self=(Tower_levelData)checkSelf(l);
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
			Tower_levelData self=(Tower_levelData)checkSelf(l);
			System.Int32 v;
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
	static public int get_outputId(IntPtr l) {
		try {
			Tower_levelData self=(Tower_levelData)checkSelf(l);
			pushValue(l,self.outputId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_outputId(IntPtr l) {
		try {
			Tower_levelData self=(Tower_levelData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.outputId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get___name(IntPtr l) {
		try {
			Tower_levelData self=(Tower_levelData)checkSelf(l);
			pushValue(l,self.__name);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set___name(IntPtr l) {
		try {
			Tower_levelData self=(Tower_levelData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.__name=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_type(IntPtr l) {
		try {
			Tower_levelData self=(Tower_levelData)checkSelf(l);
			pushValue(l,self.type);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_type(IntPtr l) {
		try {
			Tower_levelData self=(Tower_levelData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// type is an integer field, so argument 2 is converted to Int32 first.
			self.type=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_name(IntPtr l) {
		try {
			Tower_levelData self=(Tower_levelData)checkSelf(l);
			pushValue(l,self.name);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_name(IntPtr l) {
		try {
			Tower_levelData self=(Tower_levelData)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.name=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Binds every wrapper above into the Tower_levelData table; the table name string is the name
	/// Lua scripts use for this type.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"Tower_levelData");
		addMember(l,Read);
		addMember(l,Write);
		// Each property pairs a getter and a setter: a Lua read such as obj.rulePool calls
		// get_rulePool, and a write calls set_rulePool.
		addMember(l,"rulePool",get_rulePool,set_rulePool,true);
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"outputId",get_outputId,set_outputId,true);
		addMember(l,"__name",get___name,set___name,true);
		addMember(l,"type",get_type,set_type,true);
		addMember(l,"name",get_name,set_name,true);
		// Registration finishes here, with DataBase given as the parent type and constructor as
		// the Lua-side creator.
		createTypeMetatable(l,constructor, typeof(Tower_levelData),typeof(DataBase));
	}
}

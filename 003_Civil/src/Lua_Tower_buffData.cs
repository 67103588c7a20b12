/*TypeDef Assembly-CSharp+Tower_buffData*/
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Binds Tower_buffData to Lua. reg builds a Lua type table with a constructor that makes a new
/// instance, with Read and Write that hand a ReadData or WriteData argument to the object's own
/// methods, and with properties over the integer fields id, attrType and icon and the string fields
/// attributes, __name and name. Each callback takes the instance from stack slot 1 and any argument
/// from slot 2, then returns how many values it pushed.
/// </summary>
public class Lua_Tower_buffData : LuaObject {
	/// <summary>
	/// MonoPInvokeCallback lets native Lua code call this static method under ahead-of-time
	/// compilation; every callback in the class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Tower_buffData o;
			o=new Tower_buffData();
			// Leaves the new object on the Lua stack; returning 1 reports that single result.
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Turns any managed exception into a Lua error carrying the exception text rather than
			// letting it escape the callback; the return reports no results.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Read(IntPtr l) {
		try {
			// For a call like obj:Read(d), slot 1 holds obj; checkSelf fetches it, and the cast
			// throws if it is not a Tower_buffData, which the catch turns into a Lua error.
			Tower_buffData self=(Tower_buffData)checkSelf(l);
			ReadData d;
			// Argument 2, the d in obj:Read(d), is read as ReadData.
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
			Tower_buffData self=(Tower_buffData)checkSelf(l);
			WriteData d;
			checkType(l,2,out d);
			self.Write(d);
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
			Tower_buffData self=(Tower_buffData)checkSelf(l);
			// Getters push the field's current value and return 1 for that result.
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
			Tower_buffData self=(Tower_buffData)checkSelf(l);
			System.Int32 v;
			// Conversion to Int32 happens before the assignment, so a value that fails to convert
			// stops the call and leaves id unchanged; the same holds for every setter.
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
	static public int get_attrType(IntPtr l) {
		try {
			Tower_buffData self=(Tower_buffData)checkSelf(l);
			pushValue(l,self.attrType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_attrType(IntPtr l) {
		try {
			Tower_buffData self=(Tower_buffData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.attrType=v;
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
			Tower_buffData self=(Tower_buffData)checkSelf(l);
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
			Tower_buffData self=(Tower_buffData)checkSelf(l);
			System.String v;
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
	static public int get___name(IntPtr l) {
		try {
			Tower_buffData self=(Tower_buffData)checkSelf(l);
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
			Tower_buffData self=(Tower_buffData)checkSelf(l);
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
	static public int get_icon(IntPtr l) {
		try {
			Tower_buffData self=(Tower_buffData)checkSelf(l);
			pushValue(l,self.icon);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_icon(IntPtr l) {
		try {
			Tower_buffData self=(Tower_buffData)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.icon=v;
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
			Tower_buffData self=(Tower_buffData)checkSelf(l);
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
			Tower_buffData self=(Tower_buffData)checkSelf(l);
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
	/// getTypeTable opens the table that the addMember calls then fill and createTypeMetatable
	/// seals, so these calls must stay in this order.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"Tower_buffData");
		addMember(l,Read);
		addMember(l,Write);
		// The trailing true registers the pair as an instance property, used on objects rather
		// than on the type table.
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"attrType",get_attrType,set_attrType,true);
		addMember(l,"attributes",get_attributes,set_attributes,true);
		addMember(l,"__name",get___name,set___name,true);
		addMember(l,"icon",get_icon,set_icon,true);
		addMember(l,"name",get_name,set_name,true);
		// Supplies constructor for creating instances from Lua and names DataBase as the parent
		// type for members not listed here.
		createTypeMetatable(l,constructor, typeof(Tower_buffData),typeof(DataBase));
	}
}

/*
 * Exposes Noob_week_shopData to Lua through SLua. reg builds the type table, attaches Read, Write
 * and seven getter/setter pairs, and finishes with a metatable whose parent is DataBase. Each
 * callback reads the instance from stack slot 1 and any argument from slot 2, touches one member,
 * and returns how many values it pushed. An exception is reported to Lua as an error.
 */
using System;
using LuaInterface;
using SLua;
public class Lua_Noob_week_shopData : LuaObject {
	/// <summary>
	/// The attribute lets AOT builds pass this static method to native Lua as a C function pointer,
	/// which is why every callback here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Noob_week_shopData o;
			o=new Noob_week_shopData();
			// Casting to object picks the general pushValue overload, so the new instance reaches
			// Lua as userdata bound to the metatable registered in reg.
			pushValue(l,(object)o);
			// Returning 1 tells Lua that one result, the new instance, sits on top of the stack.
			return 1;
		}
		catch(Exception e) {
			// The exception text becomes the Lua error message, and the callback pushes nothing.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Read(IntPtr l) {
		try {
			// Slot 1 holds the receiver, so a Lua call obj:Read(r) arrives with self set to obj;
			// if slot 1 holds another type, the cast throws into the catch.
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
			ReadData a1;
			// Slot 2 must convert to ReadData; a mismatch also ends up in the catch below.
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
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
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
	static public int get_originConsumeId(IntPtr l) {
		try {
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
			// A Lua read such as x = obj.originConsumeId lands here and gets one pushed value.
			pushValue(l,self.originConsumeId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_originConsumeId(IntPtr l) {
		try {
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
			int v;
			// A Lua assignment obj.originConsumeId = 5 arrives with obj in slot 1 and 5 in slot 2,
			// and the value is converted to int before it is stored.
			checkType(l,2,out v);
			self.originConsumeId=v;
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
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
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
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
			int v;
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
	static public int get_discount(IntPtr l) {
		try {
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
			pushValue(l,self.discount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_discount(IntPtr l) {
		try {
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
			string v;
			// discount is the only string member in this class, so slot 2 is read as a string
			// rather than an int.
			checkType(l,2,out v);
			self.discount=v;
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
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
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
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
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
	static public int get_currentConsumeId(IntPtr l) {
		try {
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
			pushValue(l,self.currentConsumeId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_currentConsumeId(IntPtr l) {
		try {
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.currentConsumeId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_dayIndex(IntPtr l) {
		try {
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
			pushValue(l,self.dayIndex);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_dayIndex(IntPtr l) {
		try {
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.dayIndex=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_limitBuyCount(IntPtr l) {
		try {
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
			pushValue(l,self.limitBuyCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_limitBuyCount(IntPtr l) {
		try {
			Noob_week_shopData self=(Noob_week_shopData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.limitBuyCount=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// Must run while the Lua state is being set up, before scripts construct or touch a
	/// Noob_week_shopData.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"Noob_week_shopData");
		addMember(l,Read);
		addMember(l,Write);
		// The trailing true registers each pair as an instance property, so Lua reaches it through
		// an object rather than through the type table.
		addMember(l,"originConsumeId",get_originConsumeId,set_originConsumeId,true);
		addMember(l,"outputId",get_outputId,set_outputId,true);
		addMember(l,"discount",get_discount,set_discount,true);
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"currentConsumeId",get_currentConsumeId,set_currentConsumeId,true);
		addMember(l,"dayIndex",get_dayIndex,set_dayIndex,true);
		addMember(l,"limitBuyCount",get_limitBuyCount,set_limitBuyCount,true);
		// constructor answers calls made on the type itself, and naming DataBase as parent lets
		// members declared there resolve on these instances too.
		createTypeMetatable(l,constructor, typeof(Noob_week_shopData),typeof(DataBase));
	}
}

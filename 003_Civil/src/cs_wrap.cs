/*
 * Exposes five network message classes to Lua scripts through SLua, with one wrapper class per
 * message type. Each wrapper's static reg method builds a Lua type table and binds a read-only
 * CmdKey and a getter and setter for each message field. It then links a constructor and the
 * Net.Package.ProtocolBase parent type into the metatable. Once reg has run on a Lua state, Lua
 * code can create a message, read its fields and assign them, and each such access enters one of
 * the static callbacks below with the raw lua_State pointer. Every callback catches exceptions and
 * raises them as Lua errors, instead of letting a managed exception propagate into the native Lua
 * caller.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Binding for C3036_GC_PUSH_CITY_ATTACK with six writable fields and a constant CmdKey. The
/// instance constructor is empty because all the work is in static callbacks, which need no wrapper
/// instance.
/// </summary>
public class Lua_C3036_GC_PUSH_CITY_ATTACK : LuaObject {
	public Lua_C3036_GC_PUSH_CITY_ATTACK() {
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as callable from native code, which ahead-of-time
	/// compiled Mono targets need before a managed static method can be handed to Lua as a C
	/// function. Every callback in this file carries it, and removing it can break the binding on
	/// such targets.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			// Creates a fresh message with its parameterless constructor, so fields hold whatever
			// that constructor gives them until Lua assigns them. Arguments passed to the Lua
			// constructor call are not read.
			C3036_GC_PUSH_CITY_ATTACK o;
			o=new C3036_GC_PUSH_CITY_ATTACK();
			pushValue(l,o);
			// The return value is the count of values pushed on the Lua stack, which here is one:
			// the new object.
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CmdKey(System.IntPtr l) {
		try {
			// CmdKey is a fixed number pushed without checkSelf, so it needs no message instance
			// and reads the same for every object of this type.
			pushValue(l,30361058);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_status(System.IntPtr l) {
		try {
			// checkSelf reads the object at stack index 1, which is the Lua value the member was
			// accessed on. The cast throws InvalidCastException if that object is not this message
			// type, and the catch turns that into a Lua error.
			C3036_GC_PUSH_CITY_ATTACK self=(C3036_GC_PUSH_CITY_ATTACK)checkSelf(l);
			pushValue(l,self.status);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_status(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ATTACK self=(C3036_GC_PUSH_CITY_ATTACK)checkSelf(l);
			System.Int16 v;
			// Index 2 holds the assigned value and index 1 holds self. checkType converts the
			// value to Int16 or throws, in which case status keeps its old value because the
			// assignment is never reached.
			checkType(l,2,out v);
			self.status=v;
			// Setters push nothing, so they return 0.
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_cityId(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ATTACK self=(C3036_GC_PUSH_CITY_ATTACK)checkSelf(l);
			pushValue(l,self.cityId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_cityId(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ATTACK self=(C3036_GC_PUSH_CITY_ATTACK)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// cityId is read as Int32, so a Lua value that checkType cannot convert to Int32
			// raises an error and leaves cityId unchanged.
			self.cityId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_iconId(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ATTACK self=(C3036_GC_PUSH_CITY_ATTACK)checkSelf(l);
			pushValue(l,self.iconId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_iconId(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ATTACK self=(C3036_GC_PUSH_CITY_ATTACK)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.iconId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isWin(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ATTACK self=(C3036_GC_PUSH_CITY_ATTACK)checkSelf(l);
			// isWin is typed Byte here, not bool, so Lua sees it as a number rather than true or
			// false.
			pushValue(l,self.isWin);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isWin(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ATTACK self=(C3036_GC_PUSH_CITY_ATTACK)checkSelf(l);
			System.Byte v;
			// Assigning isWin from Lua therefore needs a value that checkType accepts as a Byte,
			// not a Lua boolean.
			checkType(l,2,out v);
			self.isWin=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_strongholdId(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ATTACK self=(C3036_GC_PUSH_CITY_ATTACK)checkSelf(l);
			pushValue(l,self.strongholdId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_strongholdId(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ATTACK self=(C3036_GC_PUSH_CITY_ATTACK)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.strongholdId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_strongholdType(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ATTACK self=(C3036_GC_PUSH_CITY_ATTACK)checkSelf(l);
			pushValue(l,self.strongholdType);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_strongholdType(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ATTACK self=(C3036_GC_PUSH_CITY_ATTACK)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.strongholdType=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		// reg starts with getTypeTable and ends with createTypeMetatable, and the addMember calls
		// between them add entries to that type table. Every reg in this file keeps this order.
		getTypeTable(l,"C3036_GC_PUSH_CITY_ATTACK");
		// CmdKey gets a null setter, so Lua has no setter to assign it through. Its last argument
		// is false, while the field members pass true, which matches that get_CmdKey never reads
		// an instance.
		addMember(l,"CmdKey",get_CmdKey,null,false);
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"cityId",get_cityId,set_cityId,true);
		addMember(l,"iconId",get_iconId,set_iconId,true);
		addMember(l,"isWin",get_isWin,set_isWin,true);
		addMember(l,"strongholdId",get_strongholdId,set_strongholdId,true);
		addMember(l,"strongholdType",get_strongholdType,set_strongholdType,true);
		// Passing constructor lets Lua create messages by calling the type. Naming
		// Net.Package.ProtocolBase as the parent links this type's metatable to the binding of
		// that base class.
		createTypeMetatable(l,constructor, typeof(C3036_GC_PUSH_CITY_ATTACK),typeof(Net.Package.ProtocolBase));
	}
}

/// <summary>
/// Binding for C3036_GC_PUSH_CITY_ICON, with the same layout as above but with an array field. Its
/// CmdKey constant differs from those of the other wrappers.
/// </summary>
public class Lua_C3036_GC_PUSH_CITY_ICON : LuaObject {
	public Lua_C3036_GC_PUSH_CITY_ICON() {
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ICON o;
			o=new C3036_GC_PUSH_CITY_ICON();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CmdKey(System.IntPtr l) {
		try {
			// Like every CmdKey getter here, this pushes its own class's constant and ignores any
			// instance.
			pushValue(l,30361064);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_status(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ICON self=(C3036_GC_PUSH_CITY_ICON)checkSelf(l);
			pushValue(l,self.status);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_status(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ICON self=(C3036_GC_PUSH_CITY_ICON)checkSelf(l);
			System.Int16 v;
			// As with the other status setters, a value that does not convert to Int16 raises a
			// Lua error before the field changes.
			checkType(l,2,out v);
			self.status=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_cityIdList(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ICON self=(C3036_GC_PUSH_CITY_ICON)checkSelf(l);
			// The whole listCityId array is handed to pushValue as one Lua value, and a null field
			// is passed on as it is.
			pushValue(l,self.cityIdList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_cityIdList(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ICON self=(C3036_GC_PUSH_CITY_ICON)checkSelf(l);
			listCityId[] v;
			// The Lua value at index 2 is converted to a listCityId array and replaces the field
			// as a whole rather than being merged into the existing array.
			checkType(l,2,out v);
			self.cityIdList=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_gangIconId(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ICON self=(C3036_GC_PUSH_CITY_ICON)checkSelf(l);
			pushValue(l,self.gangIconId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_gangIconId(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ICON self=(C3036_GC_PUSH_CITY_ICON)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.gangIconId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_flagColor(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ICON self=(C3036_GC_PUSH_CITY_ICON)checkSelf(l);
			pushValue(l,self.flagColor);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_flagColor(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_ICON self=(C3036_GC_PUSH_CITY_ICON)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.flagColor=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		getTypeTable(l,"C3036_GC_PUSH_CITY_ICON");
		addMember(l,"CmdKey",get_CmdKey,null,false);
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"cityIdList",get_cityIdList,set_cityIdList,true);
		addMember(l,"gangIconId",get_gangIconId,set_gangIconId,true);
		addMember(l,"flagColor",get_flagColor,set_flagColor,true);
		createTypeMetatable(l,constructor, typeof(C3036_GC_PUSH_CITY_ICON),typeof(Net.Package.ProtocolBase));
	}
}

/// <summary>
/// Binding for C3036_GC_PUSH_CITY_REMOVE_PLAYER, whose only fields are status and a 64-bit
/// playerId.
/// </summary>
public class Lua_C3036_GC_PUSH_CITY_REMOVE_PLAYER : LuaObject {
	public Lua_C3036_GC_PUSH_CITY_REMOVE_PLAYER() {
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_REMOVE_PLAYER o;
			o=new C3036_GC_PUSH_CITY_REMOVE_PLAYER();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CmdKey(System.IntPtr l) {
		try {
			// A different constant from the other wrappers' CmdKey values, so editing it affects
			// only this message type as Lua sees it.
			pushValue(l,30361070);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_status(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_REMOVE_PLAYER self=(C3036_GC_PUSH_CITY_REMOVE_PLAYER)checkSelf(l);
			pushValue(l,self.status);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_status(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_REMOVE_PLAYER self=(C3036_GC_PUSH_CITY_REMOVE_PLAYER)checkSelf(l);
			System.Int16 v;
			checkType(l,2,out v);
			self.status=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_playerId(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_REMOVE_PLAYER self=(C3036_GC_PUSH_CITY_REMOVE_PLAYER)checkSelf(l);
			pushValue(l,self.playerId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_playerId(System.IntPtr l) {
		try {
			C3036_GC_PUSH_CITY_REMOVE_PLAYER self=(C3036_GC_PUSH_CITY_REMOVE_PLAYER)checkSelf(l);
			// playerId is Int64, wider than the Int32 ids elsewhere in this file, and checkType
			// reads index 2 into that 64-bit type.
			System.Int64 v;
			checkType(l,2,out v);
			self.playerId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		getTypeTable(l,"C3036_GC_PUSH_CITY_REMOVE_PLAYER");
		addMember(l,"CmdKey",get_CmdKey,null,false);
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"playerId",get_playerId,set_playerId,true);
		createTypeMetatable(l,constructor, typeof(C3036_GC_PUSH_CITY_REMOVE_PLAYER),typeof(Net.Package.ProtocolBase));
	}
}

/// <summary>
/// Binding for C3036_GC_RECEIVE_CITY_CHEST, which has status and one Int32 id.
/// </summary>
public class Lua_C3036_GC_RECEIVE_CITY_CHEST : LuaObject {
	public Lua_C3036_GC_RECEIVE_CITY_CHEST() {
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			C3036_GC_RECEIVE_CITY_CHEST o;
			o=new C3036_GC_RECEIVE_CITY_CHEST();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CmdKey(System.IntPtr l) {
		try {
			pushValue(l,30361036);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_status(System.IntPtr l) {
		try {
			C3036_GC_RECEIVE_CITY_CHEST self=(C3036_GC_RECEIVE_CITY_CHEST)checkSelf(l);
			pushValue(l,self.status);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_status(System.IntPtr l) {
		try {
			C3036_GC_RECEIVE_CITY_CHEST self=(C3036_GC_RECEIVE_CITY_CHEST)checkSelf(l);
			System.Int16 v;
			checkType(l,2,out v);
			self.status=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_id(System.IntPtr l) {
		try {
			C3036_GC_RECEIVE_CITY_CHEST self=(C3036_GC_RECEIVE_CITY_CHEST)checkSelf(l);
			// Reads id from the instance at index 1, so calling this on the type table instead of
			// an object fails in checkSelf or in the cast and becomes a Lua error.
			pushValue(l,self.id);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_id(System.IntPtr l) {
		try {
			C3036_GC_RECEIVE_CITY_CHEST self=(C3036_GC_RECEIVE_CITY_CHEST)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.id=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		getTypeTable(l,"C3036_GC_RECEIVE_CITY_CHEST");
		addMember(l,"CmdKey",get_CmdKey,null,false);
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"id",get_id,set_id,true);
		createTypeMetatable(l,constructor, typeof(C3036_GC_RECEIVE_CITY_CHEST),typeof(Net.Package.ProtocolBase));
	}
}

/// <summary>
/// Binding for C3036_GC_SET_CITY_NOTICE, which has status and a string notice.
/// </summary>
public class Lua_C3036_GC_SET_CITY_NOTICE : LuaObject {
	public Lua_C3036_GC_SET_CITY_NOTICE() {
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			C3036_GC_SET_CITY_NOTICE o;
			o=new C3036_GC_SET_CITY_NOTICE();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CmdKey(System.IntPtr l) {
		try {
			pushValue(l,30361034);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_status(System.IntPtr l) {
		try {
			C3036_GC_SET_CITY_NOTICE self=(C3036_GC_SET_CITY_NOTICE)checkSelf(l);
			pushValue(l,self.status);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_status(System.IntPtr l) {
		try {
			C3036_GC_SET_CITY_NOTICE self=(C3036_GC_SET_CITY_NOTICE)checkSelf(l);
			System.Int16 v;
			checkType(l,2,out v);
			self.status=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_notice(System.IntPtr l) {
		try {
			C3036_GC_SET_CITY_NOTICE self=(C3036_GC_SET_CITY_NOTICE)checkSelf(l);
			pushValue(l,self.notice);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_notice(System.IntPtr l) {
		try {
			C3036_GC_SET_CITY_NOTICE self=(C3036_GC_SET_CITY_NOTICE)checkSelf(l);
			System.String v;
			// The notice is read as System.String from index 2. As with the other setters, a
			// failed conversion leaves self.notice unchanged.
			checkType(l,2,out v);
			self.notice=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l,e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l) {
		// Follows the same order as the other reg methods: first the type table, then the members,
		// then the metatable with the constructor and the ProtocolBase parent.
		getTypeTable(l,"C3036_GC_SET_CITY_NOTICE");
		addMember(l,"CmdKey",get_CmdKey,null,false);
		addMember(l,"status",get_status,set_status,true);
		addMember(l,"notice",get_notice,set_notice,true);
		createTypeMetatable(l,constructor, typeof(C3036_GC_SET_CITY_NOTICE),typeof(Net.Package.ProtocolBase));
	}
}

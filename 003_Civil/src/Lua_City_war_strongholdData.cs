/*
 * Exposes the City_war_strongholdData type to Lua scripts through SLua: Lua can create an
 * instance, call its Read and Write methods, and get or set each of its data fields by name. Every
 * callback is static and receives only the Lua state pointer. The instance comes from stack slot 1
 * and any argument from slot 2. The return value tells Lua how many results were pushed. reg ties
 * everything together: it opens the type table, registers each callback under a name, then builds
 * the metatable, so reg must run before any script uses the type.
 */
using System;
using SLua;
using LuaInterface;
/// <summary>
/// The class holds no fields of its own, so callbacks share no state except the Lua state passed in
/// and the wrapped object looked up from the stack.
/// </summary>
public class Lua_City_war_strongholdData : LuaObject {
	public Lua_City_war_strongholdData() {}
	/// <summary>
	/// Under ahead-of-time compilation, a static method must carry this attribute before it can be
	/// handed to native Lua as a C function pointer. Every callback below carries it for the same
	/// reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			// Only the parameterless constructor is used, so any arguments a script passes to the
			// constructor call are never read here.
			City_war_strongholdData o = new City_war_strongholdData();
			// The new object is pushed onto the Lua stack, and the return value of 1 tells Lua
			// that one result is there, the new instance.
			pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// Turns any managed exception into a Lua error carrying the exception text, so the
			// script sees a Lua error rather than a managed exception escaping into native code.
			LuaDLL.luaL_error(l, e.ToString());
			// Standard Lua does not return from luaL_error, so this return 0 mainly satisfies the
			// C# signature.
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Read(IntPtr l) {
		try {
			// checkSelf reads stack slot 1, which is the object a method-style call such as
			// obj:Read(r) passes implicitly. If that slot does not hold this type, the cast or the
			// check fails and the catch below reports it.
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			ReadData a1;
			// The ReadData argument comes from stack slot 2, right after the implicit self. A
			// script that passes the wrong kind of value ends up in the catch block instead of
			// reaching self.Read.
			checkType(l,2,out a1);
			self.Read(a1);
			// Read pushes nothing back, so the call returns 0 results and the script gets no value
			// from obj:Read(r).
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Write(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			WriteData a1;
			// Write mirrors Read: self in slot 1, a WriteData in slot 2, and the call is passed
			// straight to the instance method.
			checkType(l,2,out a1);
			self.Write(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_id(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			// Every getter follows this pattern. A script reading obj.id ends up here with the
			// object in slot 1, and the current value is pushed as the single result. For example,
			// if id holds 42, the script sees 42.
			pushValue(l,self.id);
			// Returning 1 makes the pushed value the result of the field read. Returning 0 would
			// make the read yield nil.
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_id(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			// Every setter follows this pattern. For obj.id = 7 the stack holds [obj, 7], so the
			// new value is read from slot 2 as an int and stored. Nothing is returned to the
			// script.
			checkType(l,2,out v);
			self.id=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_cityId(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.cityId);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_cityId(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.cityId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get___initHoldName(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			// __initHoldName and initHoldName are separate members with separate accessors. This
			// getter reads only the double-underscore member, and its setter writes only that
			// member.
			pushValue(l,self.__initHoldName);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set___initHoldName(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			string v;
			// String fields are read from slot 2 as C# strings and stored as given. Nothing here
			// trims, validates or parses them.
			checkType(l,2,out v);
			self.__initHoldName=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_gold(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.gold);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_gold(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.gold=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_attackConsumeId(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.attackConsumeId);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_attackConsumeId(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.attackConsumeId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_position(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			// position is passed through as a plain string. Any parsing of its contents is left to
			// the code that consumes it.
			pushValue(l,self.position);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_position(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.position=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_preStrongholdType(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.preStrongholdType);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_preStrongholdType(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.preStrongholdType=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_iconList(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			// iconList is likewise stored and returned as one string. Nothing in this binding
			// splits it into separate entries.
			pushValue(l,self.iconList);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_iconList(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.iconList=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get___strongholdName(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			// __strongholdName is a different member from strongholdName, which has its own getter
			// and setter further down. Setting one here never changes the other.
			pushValue(l,self.__strongholdName);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set___strongholdName(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.__strongholdName=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_initHoldIcon(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.initHoldIcon);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_initHoldIcon(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.initHoldIcon=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_attackOutputId(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.attackOutputId);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_attackOutputId(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.attackOutputId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_holdFightBattleId(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.holdFightBattleId);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_holdFightBattleId(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.holdFightBattleId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_holdOutputId(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.holdOutputId);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_holdOutputId(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.holdOutputId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_addedPercent(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.addedPercent);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_addedPercent(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			string v;
			checkType(l,2,out v);
			// addedPercent is a string, not a number, so a script gets back text and any numeric
			// use must convert it first.
			self.addedPercent=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_index(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.index);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_index(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// index is an ordinary writable field here. The binding stores whatever int the script
			// supplies, with no range check.
			self.index=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_strongholdType(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.strongholdType);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_strongholdType(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.strongholdType=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_rotationAngle(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.rotationAngle);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rotationAngle(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			// rotationAngle is taken as an int, so a script gets back whatever whole number was
			// stored. This wrapper applies no unit or range handling.
			self.rotationAngle=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_defendOutputId(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.defendOutputId);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_defendOutputId(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.defendOutputId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_holdOutputGapTime(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.holdOutputGapTime);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_holdOutputGapTime(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.holdOutputGapTime=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_crystal(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			pushValue(l,self.crystal);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_crystal(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.crystal=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_initHoldName(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			// Returns the plain initHoldName member, independent of the __initHoldName accessor
			// pair above.
			pushValue(l,self.initHoldName);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_initHoldName(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.initHoldName=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_strongholdName(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			// Returns the plain strongholdName member, independent of the __strongholdName
			// accessor pair above.
			pushValue(l,self.strongholdName);
			return 1;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_strongholdName(IntPtr l) {
		try {
			City_war_strongholdData self=(City_war_strongholdData)checkSelf(l);
			string v;
			checkType(l,2,out v);
			self.strongholdName=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		// Opens the type table named City_war_strongholdData on the Lua stack. Each addMember call
		// below adds to that table, so this call must come first.
		getTypeTable(l,"City_war_strongholdData");
		// Read and Write are registered without an explicit name, so they are exposed as callable
		// methods rather than as get/set field pairs.
		addMember(l,Read);
		addMember(l,Write);
		// Each field registration links a Lua-visible name to its getter and setter. Mismatching a
		// name here would send reads and writes for that name to the wrong member.
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"cityId",get_cityId,set_cityId,true);
		// The double-underscore names are registered exactly as they are spelled, so scripts must
		// use the same underscored names to reach these members.
		addMember(l,"__initHoldName",get___initHoldName,set___initHoldName,true);
		addMember(l,"gold",get_gold,set_gold,true);
		addMember(l,"attackConsumeId",get_attackConsumeId,set_attackConsumeId,true);
		addMember(l,"position",get_position,set_position,true);
		addMember(l,"preStrongholdType",get_preStrongholdType,set_preStrongholdType,true);
		addMember(l,"iconList",get_iconList,set_iconList,true);
		addMember(l,"__strongholdName",get___strongholdName,set___strongholdName,true);
		addMember(l,"initHoldIcon",get_initHoldIcon,set_initHoldIcon,true);
		addMember(l,"attackOutputId",get_attackOutputId,set_attackOutputId,true);
		addMember(l,"holdFightBattleId",get_holdFightBattleId,set_holdFightBattleId,true);
		addMember(l,"holdOutputId",get_holdOutputId,set_holdOutputId,true);
		addMember(l,"addedPercent",get_addedPercent,set_addedPercent,true);
		addMember(l,"index",get_index,set_index,true);
		addMember(l,"strongholdType",get_strongholdType,set_strongholdType,true);
		addMember(l,"rotationAngle",get_rotationAngle,set_rotationAngle,true);
		addMember(l,"defendOutputId",get_defendOutputId,set_defendOutputId,true);
		addMember(l,"holdOutputGapTime",get_holdOutputGapTime,set_holdOutputGapTime,true);
		addMember(l,"crystal",get_crystal,set_crystal,true);
		addMember(l,"initHoldName",get_initHoldName,set_initHoldName,true);
		addMember(l,"strongholdName",get_strongholdName,set_strongholdName,true);
		// Builds the metatable after all members are added, installs constructor as the way
		// scripts create instances, and names DataBase as the parent type. Lookups for a name not
		// registered above can then go through the DataBase binding.
		createTypeMetatable(l,constructor, typeof(City_war_strongholdData),typeof(DataBase));
	}
}

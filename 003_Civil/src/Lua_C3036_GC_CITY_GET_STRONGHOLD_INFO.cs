/// <summary>
/// Exposes the C3036_GC_CITY_GET_STRONGHOLD_INFO message object to Lua scripts through SLua. reg
/// fills a Lua type table that maps each member name to the static callbacks here, then ties that
/// table to the constructor and to Net.Package.ProtocolBase as the base type. Each field callback
/// receives the Lua state pointer and reads the target object from stack slot 1 with checkSelf. It
/// then either pushes one field and returns 1, the count of results, or converts stack slot 2 to
/// the field's C# type, stores it and returns 0. CmdKey differs: it pushes a fixed number and reads
/// no instance. Every callback catches any System.Exception and hands its text to Lua through
/// luaL_error, so the failure is raised inside Lua instead of leaving the callback as a managed
/// exception.
/// </summary>
public class Lua_C3036_GC_CITY_GET_STRONGHOLD_INFO : SLua.LuaObject {
	/// <summary>
	/// The attribute marks the method as a native-callable LuaCSFunction, which is the form Lua
	/// calls it in. The constructor reads nothing from the stack, so any arguments are ignored, and
	/// the object comes from the parameterless constructor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO o;
			o=new C3036_GC_CITY_GET_STRONGHOLD_INFO();
			// Pushing the new object leaves exactly one value on the Lua stack, which is why 1 is
			// returned; Lua receives it as the result of calling the type.
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// The full exception text, including the stack trace that ToString adds, becomes the
			// Lua error message; the same catch pattern repeats in every callback below.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CmdKey(System.IntPtr l) {
		try {
			// CmdKey is one fixed number shared by every instance, so no checkSelf is done and the
			// value can be read without an object; reg gives it no setter.
			SLua.LuaObject.pushValue(l,30361020);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_status(System.IntPtr l) {
		try {
			// checkSelf takes the object at stack index 1, the value the member was accessed on.
			// If that object is another C# type, the cast throws InvalidCastException, which the
			// catch turns into a Lua error.
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.status);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_status(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			System.Int16 v;
			// Slot 2 holds the value being assigned, since slot 1 is the object. status is Int16,
			// so checkType must produce a short. If the conversion throws, control goes to the
			// catch before the assignment, and the field keeps its old value.
			SLua.LuaObject.checkType(l,2,out v);
			self.status=v;
			// Setters return 0 because they push nothing back to Lua.
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_id(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.id);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_id(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.id=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_strongholdType(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.strongholdType);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_strongholdType(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.strongholdType=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_playerId(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.playerId);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_playerId(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			// playerId is 64-bit, unlike the 32-bit id and iconId, so the value read from Lua is
			// kept as an Int64.
			System.Int64 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.playerId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_name(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.name);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_name(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			System.String v;
			// name and gangName are the only string fields; the value checkType yields is stored
			// directly, with no trimming or length check.
			SLua.LuaObject.checkType(l,2,out v);
			self.name=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_iconId(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.iconId);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_iconId(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.iconId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_gangName(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.gangName);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangName(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l,2,out v);
			self.gangName=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_addPercent(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.addPercent);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_addPercent(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			System.Single v;
			// addPercent is the only floating-point field and is held as a 32-bit Single, so a
			// value such as 0.1 is stored as the nearest float, about 0.100000001, not as an exact
			// double.
			SLua.LuaObject.checkType(l,2,out v);
			self.addPercent=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_embattleCdEndTime(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.embattleCdEndTime);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_embattleCdEndTime(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			System.Int64 v;
			// embattleCdEndTime is Int64 like playerId, and it is stored exactly as given, with no
			// unit conversion here.
			SLua.LuaObject.checkType(l,2,out v);
			self.embattleCdEndTime=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_strategosId(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.strategosId);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_strategosId(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l,2,out v);
			self.strategosId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_sword(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.sword);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_sword(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			// sword follows the same Int32 setter shape as strategosId and iconId; only the target
			// field differs.
			SLua.LuaObject.checkType(l,2,out v);
			self.sword=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_cardList(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			// The array reference held by the message is what gets pushed; this getter does no
			// filtering or null check of its own.
			SLua.LuaObject.pushValue(l,self.cardList);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_cardList(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			CityListCard[] v;
			// checkType must turn the Lua argument into a CityListCard array. The result replaces
			// the field as a whole and is not merged with the previous array.
			SLua.LuaObject.checkType(l,2,out v);
			self.cardList=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_strategosIdList(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.strategosIdList);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_strategosIdList(System.IntPtr l) {
		try {
			C3036_GC_CITY_GET_STRONGHOLD_INFO self=(C3036_GC_CITY_GET_STRONGHOLD_INFO)SLua.LuaObject.checkSelf(l);
			listStrategosId[] v;
			// The same whole-array replacement as cardList applies here, with listStrategosId
			// elements.
			SLua.LuaObject.checkType(l,2,out v);
			self.strategosIdList=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(System.IntPtr l) {
		// getTypeTable opens the table for this type name, and the addMember calls below fill it,
		// so it has to run first; createTypeMetatable ends the sequence.
		SLua.LuaObject.getTypeTable(l,"C3036_GC_CITY_GET_STRONGHOLD_INFO");
		// Unlike every other member, CmdKey passes null for the setter and false as the last flag,
		// which matches a getter that never reads an instance.
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
		// Each field member passes a getter/setter pair and true. The quoted names are what Lua
		// code uses, so renaming one changes the interface that scripts see.
		SLua.LuaObject.addMember(l,"status",get_status,set_status,true);
		SLua.LuaObject.addMember(l,"id",get_id,set_id,true);
		SLua.LuaObject.addMember(l,"strongholdType",get_strongholdType,set_strongholdType,true);
		SLua.LuaObject.addMember(l,"playerId",get_playerId,set_playerId,true);
		SLua.LuaObject.addMember(l,"name",get_name,set_name,true);
		SLua.LuaObject.addMember(l,"iconId",get_iconId,set_iconId,true);
		SLua.LuaObject.addMember(l,"gangName",get_gangName,set_gangName,true);
		SLua.LuaObject.addMember(l,"addPercent",get_addPercent,set_addPercent,true);
		SLua.LuaObject.addMember(l,"embattleCdEndTime",get_embattleCdEndTime,set_embattleCdEndTime,true);
		SLua.LuaObject.addMember(l,"strategosId",get_strategosId,set_strategosId,true);
		SLua.LuaObject.addMember(l,"sword",get_sword,set_sword,true);
		SLua.LuaObject.addMember(l,"cardList",get_cardList,set_cardList,true);
		SLua.LuaObject.addMember(l,"strategosIdList",get_strategosIdList,set_strategosIdList,true);
		// The constructor becomes what Lua calls to create this type, and Net.Package.ProtocolBase
		// is recorded as the parent type of this binding.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C3036_GC_CITY_GET_STRONGHOLD_INFO),typeof(Net.Package.ProtocolBase));
	}
}

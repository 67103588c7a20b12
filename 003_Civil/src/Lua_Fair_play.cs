/// <summary>
/// Exposes three record types, Fair_playData, Fair_play_cardData and Fair_play_deckData, to Lua
/// scripts through SLua by wrapping each one in a class of static callbacks. Each class's reg
/// method builds a Lua type table, attaches Read, Write and one getter/setter pair per field, then
/// finishes with a metatable that names DataBase as the parent. reg must therefore run against a
/// live Lua state before scripts can touch these types. Every callback follows one path: take the
/// C# object from stack slot 1, read any argument from slot 2, act on the object, push results and
/// return how many were pushed.
/// </summary>
public class Lua_Fair_playData : SLua.LuaObject {
	/// <summary>
	/// This constructor is empty; Lua-side instances come from the static constructor callback, not
	/// from creating this wrapper.
	/// </summary>
	public Lua_Fair_playData() {
	}
	/// <summary>
	/// The attribute marks the method as a native callback so ahead-of-time builds such as IL2CPP
	/// can hand it to the Lua runtime as a function pointer; every callback in these classes
	/// carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		// createTypeMetatable registers this method in reg as the function Lua runs to make a new
		// instance; it always builds an empty Fair_playData through the parameterless constructor
		// and sets no fields.
		try {
			Fair_playData o=new Fair_playData();
			// pushValue places the new object on the Lua stack as userdata, and returning 1 tells
			// Lua that exactly one result was pushed.
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			// Any .NET exception in the body is turned into a Lua error whose text is the full
			// exception string (type, message and stack trace), so the script sees the failure as
			// a Lua error.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Read(System.IntPtr l) {
		try {
			// checkSelf reads stack slot 1, which is where Lua's colon syntax puts the receiver,
			// as in obj:Read(r); if that slot does not hold a Fair_playData, the cast throws and
			// the catch reports it.
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			ReadData a1;
			// The ReadData argument comes from slot 2, right after the receiver; the method
			// returns 0 because Read changes the object in place and pushes nothing back.
			SLua.LuaObject.checkType(l,2,out a1);
			self.Read(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Write(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			WriteData a1;
			// The WriteData from slot 2 goes straight to the object's own Write; this binding adds
			// no checks and returns no values to Lua.
			SLua.LuaObject.checkType(l,2,out a1);
			self.Write(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_weeks(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			// Each getter pushes the field's current value and returns 1. weeks is a string field,
			// so Lua receives a string here, not a number.
			SLua.LuaObject.pushValue(l,self.weeks);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_weeks(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			string v;
			// Each setter takes the new value from slot 2, because slot 1 holds the object.
			// checkType converts it to the field's C# type, string for weeks, and a value it can't
			// convert makes the call fail with a Lua error.
			SLua.LuaObject.checkType(l,2,out v);
			self.weeks=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_noticeMinutes(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			// noticeMinutes is held as a string on the C# side, so Lua reads it back as text.
			SLua.LuaObject.pushValue(l,self.noticeMinutes);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_noticeMinutes(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			string v;
			SLua.LuaObject.checkType(l,2,out v);
			// noticeMinutes is assigned as a string like weeks; the binding does no range or
			// format check on it.
			self.noticeMinutes=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_startTime(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			// startTime is a string field, pushed unchanged.
			SLua.LuaObject.pushValue(l,self.startTime);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_startTime(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			string v;
			SLua.LuaObject.checkType(l,2,out v);
			// startTime and endTime are both plain strings; nothing here parses them or checks
			// that one comes before the other.
			self.startTime=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_fairPlayType(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			// fairPlayType is the first int field in this class; the getter pushes it as a Lua
			// number.
			SLua.LuaObject.pushValue(l,self.fairPlayType);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_fairPlayType(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			int v;
			// Unlike the string setters, this one reads slot 2 as an int, so text passed from Lua
			// fails in checkType instead of being stored.
			SLua.LuaObject.checkType(l,2,out v);
			self.fairPlayType=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_endTime(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.endTime);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_endTime(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			string v;
			SLua.LuaObject.checkType(l,2,out v);
			// endTime is stored exactly as the script passes it, with no conversion.
			self.endTime=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_noticeId(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.noticeId);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_noticeId(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			// noticeId is an int and goes through the same integer check as fairPlayType.
			self.noticeId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_battleId(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.battleId);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_battleId(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			// battleId is an int set the same way, with no range check in the binding.
			self.battleId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_deckSequence(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			// deckSequence is a single string field, pushed to Lua as one value.
			SLua.LuaObject.pushValue(l,self.deckSequence);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_deckSequence(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			string v;
			SLua.LuaObject.checkType(l,2,out v);
			// deckSequence is stored whole as the given string; the binding neither splits nor
			// checks its contents.
			self.deckSequence=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_id(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.id);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_id(System.IntPtr l) {
		try {
			Fair_playData self=(Fair_playData)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			// id is an int like the other identifier fields, assigned without any uniqueness
			// check.
			self.id=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// getTypeTable opens the table that the following addMember calls fill, and
	/// createTypeMetatable closes it, so every addMember call must stay between those two.
	/// </summary>
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"Fair_playData");
		// Methods register under their C# method names, so scripts call obj:Read(r) and
		// obj:Write(w).
		SLua.LuaObject.addMember(l,Read);
		SLua.LuaObject.addMember(l,Write);
		// Each field becomes a property: the string is the Lua key, the getter and setter handle
		// reads and assignments, and true registers it as an instance member used through an
		// object.
		SLua.LuaObject.addMember(l,"weeks",get_weeks,set_weeks,true);
		SLua.LuaObject.addMember(l,"noticeMinutes",get_noticeMinutes,set_noticeMinutes,true);
		SLua.LuaObject.addMember(l,"startTime",get_startTime,set_startTime,true);
		SLua.LuaObject.addMember(l,"fairPlayType",get_fairPlayType,set_fairPlayType,true);
		SLua.LuaObject.addMember(l,"endTime",get_endTime,set_endTime,true);
		SLua.LuaObject.addMember(l,"noticeId",get_noticeId,set_noticeId,true);
		SLua.LuaObject.addMember(l,"battleId",get_battleId,set_battleId,true);
		SLua.LuaObject.addMember(l,"deckSequence",get_deckSequence,set_deckSequence,true);
		SLua.LuaObject.addMember(l,"id",get_id,set_id,true);
		// This links the table to Fair_playData, installs constructor as the creation function and
		// names DataBase as the parent, so members registered for DataBase are reachable from
		// Fair_playData objects as well.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(Fair_playData),typeof(DataBase));
	}
}
/// <summary>
/// Binds Fair_play_cardData in the same pattern; its five fields, id, grade, star, quality and
/// cardId, are all ints.
/// </summary>
public class Lua_Fair_play_cardData : SLua.LuaObject {
	public Lua_Fair_play_cardData() {
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			// Builds an empty Fair_play_cardData with all fields left at their defaults and pushes
			// it as the single result.
			Fair_play_cardData o=new Fair_play_cardData();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Read(System.IntPtr l) {
		try {
			// Slot 1 must hold a Fair_play_cardData; any other object fails the cast and becomes a
			// Lua error.
			Fair_play_cardData self=(Fair_play_cardData)SLua.LuaObject.checkSelf(l);
			ReadData a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.Read(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Write(System.IntPtr l) {
		try {
			Fair_play_cardData self=(Fair_play_cardData)SLua.LuaObject.checkSelf(l);
			WriteData a1;
			SLua.LuaObject.checkType(l,2,out a1);
			// The object's own Write does all the work; this wrapper only unpacks the receiver and
			// the WriteData argument.
			self.Write(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_id(System.IntPtr l) {
		try {
			Fair_play_cardData self=(Fair_play_cardData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.id);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_id(System.IntPtr l) {
		try {
			Fair_play_cardData self=(Fair_play_cardData)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			// Every setter in this class reads slot 2 as an int, so string values from Lua are
			// rejected in checkType.
			self.id=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_grade(System.IntPtr l) {
		try {
			Fair_play_cardData self=(Fair_play_cardData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.grade);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_grade(System.IntPtr l) {
		try {
			Fair_play_cardData self=(Fair_play_cardData)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			// grade is assigned as given; no bounds are enforced here.
			self.grade=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_star(System.IntPtr l) {
		try {
			Fair_play_cardData self=(Fair_play_cardData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.star);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_star(System.IntPtr l) {
		try {
			Fair_play_cardData self=(Fair_play_cardData)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			// star takes any int the script supplies.
			self.star=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_quality(System.IntPtr l) {
		try {
			Fair_play_cardData self=(Fair_play_cardData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.quality);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_quality(System.IntPtr l) {
		try {
			Fair_play_cardData self=(Fair_play_cardData)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			// quality takes any int the script supplies, the same as star.
			self.quality=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_cardId(System.IntPtr l) {
		try {
			Fair_play_cardData self=(Fair_play_cardData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.cardId);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_cardId(System.IntPtr l) {
		try {
			Fair_play_cardData self=(Fair_play_cardData)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			// cardId is stored separately from id; the binding treats the two as unrelated ints.
			self.cardId=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// reg follows the same order as for Fair_playData: open the type table, add members, then
	/// create the metatable last.
	/// </summary>
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"Fair_play_cardData");
		SLua.LuaObject.addMember(l,Read);
		SLua.LuaObject.addMember(l,Write);
		SLua.LuaObject.addMember(l,"id",get_id,set_id,true);
		SLua.LuaObject.addMember(l,"grade",get_grade,set_grade,true);
		SLua.LuaObject.addMember(l,"star",get_star,set_star,true);
		SLua.LuaObject.addMember(l,"quality",get_quality,set_quality,true);
		SLua.LuaObject.addMember(l,"cardId",get_cardId,set_cardId,true);
		// DataBase is again the parent type, so all three record types share its registered
		// members.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(Fair_play_cardData),typeof(DataBase));
	}
}
/// <summary>
/// Binds Fair_play_deckData: type and id are ints, while cards and strategos are strings.
/// </summary>
public class Lua_Fair_play_deckData : SLua.LuaObject {
	public Lua_Fair_play_deckData() {
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int constructor(System.IntPtr l) {
		try {
			// Builds an empty Fair_play_deckData and returns it as one result.
			Fair_play_deckData o=new Fair_play_deckData();
			SLua.LuaObject.pushValue(l,o);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Read(System.IntPtr l) {
		try {
			Fair_play_deckData self=(Fair_play_deckData)SLua.LuaObject.checkSelf(l);
			ReadData a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.Read(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int Write(System.IntPtr l) {
		try {
			// Slot 1 must hold a Fair_play_deckData; Write then forwards the WriteData from slot
			// 2.
			Fair_play_deckData self=(Fair_play_deckData)SLua.LuaObject.checkSelf(l);
			WriteData a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.Write(a1);
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_type(System.IntPtr l) {
		try {
			Fair_play_deckData self=(Fair_play_deckData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.type);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_type(System.IntPtr l) {
		try {
			Fair_play_deckData self=(Fair_play_deckData)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			// type is read as an int from slot 2, like id.
			self.type=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_cards(System.IntPtr l) {
		try {
			Fair_play_deckData self=(Fair_play_deckData)SLua.LuaObject.checkSelf(l);
			// cards is held as one string, not a list, so Lua receives a single string value.
			SLua.LuaObject.pushValue(l,self.cards);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_cards(System.IntPtr l) {
		try {
			Fair_play_deckData self=(Fair_play_deckData)SLua.LuaObject.checkSelf(l);
			string v;
			SLua.LuaObject.checkType(l,2,out v);
			// Any string the script passes is stored in cards unchanged; the binding does not
			// parse its contents.
			self.cards=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_strategos(System.IntPtr l) {
		try {
			Fair_play_deckData self=(Fair_play_deckData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.strategos);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_strategos(System.IntPtr l) {
		try {
			Fair_play_deckData self=(Fair_play_deckData)SLua.LuaObject.checkSelf(l);
			string v;
			SLua.LuaObject.checkType(l,2,out v);
			// strategos is a string set the same way as cards.
			self.strategos=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_id(System.IntPtr l) {
		try {
			Fair_play_deckData self=(Fair_play_deckData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.id);
			return 1;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_id(System.IntPtr l) {
		try {
			Fair_play_deckData self=(Fair_play_deckData)SLua.LuaObject.checkSelf(l);
			int v;
			SLua.LuaObject.checkType(l,2,out v);
			self.id=v;
			return 0;
		}
		catch(System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	public static void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"Fair_play_deckData");
		SLua.LuaObject.addMember(l,Read);
		SLua.LuaObject.addMember(l,Write);
		SLua.LuaObject.addMember(l,"type",get_type,set_type,true);
		SLua.LuaObject.addMember(l,"cards",get_cards,set_cards,true);
		SLua.LuaObject.addMember(l,"strategos",get_strategos,set_strategos,true);
		SLua.LuaObject.addMember(l,"id",get_id,set_id,true);
		// Finishing with createTypeMetatable makes the constructor callable from Lua and links
		// this type to the DataBase parent.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(Fair_play_deckData),typeof(DataBase));
	}
}

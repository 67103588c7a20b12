/*
 * Exposes TroopData to Lua scripts through SLua. reg builds a Lua type table named TroopData,
 * attaches the Read and Write methods and one getter/setter pair per field, and finishes by
 * creating the metatable that links the constructor, the C# type and its DataBase parent. Each
 * callback follows the same steps: it takes the raw Lua state, fetches the C# object from stack
 * slot 1 with checkSelf, reads any argument from slot 2, acts on the object, and returns how many
 * values it pushed back to Lua. Any exception is turned into a Lua error carrying the exception
 * text instead of escaping into native code.
 */
using System;
using LuaInterface;


/// <summary>
/// Holds only static callbacks plus reg and declares no fields, so it keeps no per-instance state;
/// it derives from SLua.LuaObject to reach the checkSelf, checkType, pushValue and registration
/// helpers.
/// </summary>
public class Lua_TroopData : SLua.LuaObject
{
	/// <summary>
	/// Empty constructor; Lua-side construction goes through the static constructor callback below,
	/// which reg hands to createTypeMetatable.
	/// </summary>
	public Lua_TroopData()
	{
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks this static method as one that native Lua code calls
	/// back into, which ahead-of-time compiled runtimes need in order to produce a native function
	/// pointer for it. Any arguments Lua passes are ignored, and each call yields a fresh default
	/// TroopData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			TroopData o = new TroopData();
			// Pushes the new object onto the Lua stack; returning 1 tells Lua that exactly one
			// result was left there.
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			// Converts the C# exception, including its stack trace from ToString, into a Lua error
			// so the failure surfaces in the calling script rather than unwinding through native
			// frames. The return 0 after it only gives the method a value on the path where
			// control comes back.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Lua calls this as obj:Read(reader). Slot 1 holds the TroopData and slot 2 must convert to
	/// ReadData. The work is delegated to TroopData.Read, nothing is pushed, and so 0 results are
	/// returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Read(IntPtr l)
	{
		try
		{
			// checkSelf fetches the object bound to slot 1. If a script passes something other
			// than a TroopData, the lookup or the cast throws, and the catch reports it as a Lua
			// error.
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			ReadData a1;
			SLua.LuaObject.checkType<ReadData>(l, 2, out a1);
			// The argument is converted before this line, so a slot 2 value that fails conversion
			// stops the call before Read runs.
			self.Read(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Mirror of Read: slot 2 must convert to WriteData, TroopData.Write is invoked with it, and no
	/// results are returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Write(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			WriteData a1;
			// As in Read, conversion happens first, so a bad argument raises the Lua error without
			// Write ever being called.
			SLua.LuaObject.checkType<WriteData>(l, 2, out a1);
			self.Write(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Getter pattern shared by every get_ method below: look up self, push the current field
	/// value, and return 1. An Int32 field arrives in Lua as a number and a string field as a Lua
	/// string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_id(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.id);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Setter pattern shared by every set_ method below. Lua passes the object in slot 1 and the
	/// new value in slot 2, as when a script runs t.id = 7. checkType converts slot 2 to Int32; if
	/// that throws, the assignment is skipped and id keeps its old value. On success nothing is
	/// pushed and 0 is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_id(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.id = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_bossIcon(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.bossIcon);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_bossIcon(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.bossIcon = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_troop_attack_type(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.troop_attack_type);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_troop_attack_type(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.troop_attack_type = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_effects(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			// effects is a string field, so scripts receive it as a Lua string and must interpret
			// whatever format it holds themselves.
			SLua.LuaObject.pushValue(l, self.effects);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_effects(IntPtr l)
	{
		try
		{
			// String-typed setters like this one read slot 2 with the string overload of
			// checkType. Of the twenty properties, effects, skill_code, skill_id, __name, card_id
			// and name take strings, and the other fourteen take Int32.
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.effects = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_skill_code(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.skill_code);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_skill_code(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.skill_code = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_food(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.food);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_food(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.food = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_model_id(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.model_id);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_model_id(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.model_id = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_skill_id(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.skill_id);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_skill_id(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.skill_id = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_troop_type(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.troop_type);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_troop_type(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.troop_type = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_radius(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.radius);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_radius(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.radius = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_broken(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.broken);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_broken(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.broken = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get___name(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.__name);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set___name(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			// __name is a field separate from name further down; reg binds both as independent Lua
			// properties.
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.__name = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_rotation(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.rotation);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_rotation(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.rotation = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_card_id(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.card_id);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_card_id(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.card_id = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_special(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.special);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_special(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.special = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_star(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.star);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_star(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.star = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_ai(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.ai);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_ai(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.ai = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_attack_delay(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.attack_delay);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_attack_delay(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.attack_delay = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// isBoss is an Int32 field, so Lua sees it as a number rather than a boolean, and scripts have
	/// to compare it numerically.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_isBoss(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.isBoss);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_isBoss(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			// The setter also goes through the Int32 overload of checkType, so the stored flag is
			// whatever number the script assigns, with no range check.
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.isBoss = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_name(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.name);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Last property in the list. Like the other string setters, it stores the converted string as
	/// is, with no trimming or validation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_name(IntPtr l)
	{
		try
		{
			TroopData self = (TroopData)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.name = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Registers the TroopData type with the given Lua state. Each addMember writes into the table
	/// opened by getTypeTable, so those calls come after it and before createTypeMetatable, which
	/// finishes the type.
	/// </summary>
	public static void reg(IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "TroopData");
		// Method form of addMember: the Lua name is taken from the delegate's method name, so
		// scripts call obj:Read and obj:Write.
		SLua.LuaObject.addMember(l, Read);
		SLua.LuaObject.addMember(l, Write);
		// Property form: Lua name, getter, setter, and true marking an instance member. With it,
		// t.id reads through get_id and t.id = v writes through set_id.
		SLua.LuaObject.addMember(l, "id", get_id, set_id, true);
		SLua.LuaObject.addMember(l, "bossIcon", get_bossIcon, set_bossIcon, true);
		SLua.LuaObject.addMember(l, "troop_attack_type", get_troop_attack_type, set_troop_attack_type, true);
		SLua.LuaObject.addMember(l, "effects", get_effects, set_effects, true);
		SLua.LuaObject.addMember(l, "skill_code", get_skill_code, set_skill_code, true);
		SLua.LuaObject.addMember(l, "food", get_food, set_food, true);
		SLua.LuaObject.addMember(l, "model_id", get_model_id, set_model_id, true);
		SLua.LuaObject.addMember(l, "skill_id", get_skill_id, set_skill_id, true);
		SLua.LuaObject.addMember(l, "troop_type", get_troop_type, set_troop_type, true);
		SLua.LuaObject.addMember(l, "radius", get_radius, set_radius, true);
		SLua.LuaObject.addMember(l, "broken", get_broken, set_broken, true);
		// The Lua key is literally __name, matching the C# field of the same name.
		SLua.LuaObject.addMember(l, "__name", get___name, set___name, true);
		SLua.LuaObject.addMember(l, "rotation", get_rotation, set_rotation, true);
		SLua.LuaObject.addMember(l, "card_id", get_card_id, set_card_id, true);
		SLua.LuaObject.addMember(l, "special", get_special, set_special, true);
		SLua.LuaObject.addMember(l, "star", get_star, set_star, true);
		SLua.LuaObject.addMember(l, "ai", get_ai, set_ai, true);
		SLua.LuaObject.addMember(l, "attack_delay", get_attack_delay, set_attack_delay, true);
		SLua.LuaObject.addMember(l, "isBoss", get_isBoss, set_isBoss, true);
		SLua.LuaObject.addMember(l, "name", get_name, set_name, true);
		// constructor becomes what runs when a script constructs a TroopData. Passing
		// typeof(DataBase) as the parent type links this binding to the DataBase one, so members
		// registered there are reachable from TroopData objects.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(TroopData), typeof(DataBase));
	}
}

/*
 * Binds C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009 for Lua: a constructor plus get and set
 * callbacks for three fields, the ints type and fairPlayStrageosId and the listFairPlayInt array
 * fairPlayIntList. reg adds all three as instance properties between getTypeTable and
 * createTypeMetatable, and the latter names Net.Package.ProtocolBase as parent. Each callback
 * reads the object from stack slot 1, and each setter reads the new value from slot 2. Any
 * exception becomes a Lua error.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009 : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009 o = new C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_type(IntPtr l)
	{
		try
		{
			C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009 self = (C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009)checkSelf(l);
			pushValue(l, self.type);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_type(IntPtr l)
	{
		try
		{
			C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009 self = (C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009)checkSelf(l);
			int value;
			checkType(l, 2, out value);
			self.type = value;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_fairPlayStrageosId(IntPtr l)
	{
		try
		{
			C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009 self = (C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009)checkSelf(l);
			pushValue(l, self.fairPlayStrageosId);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_fairPlayStrageosId(IntPtr l)
	{
		try
		{
			C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009 self = (C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009)checkSelf(l);
			int value;
			// fairPlayStrageosId is read as an int with no range check, so obj.fairPlayStrageosId
			// = 12 stores 12 unchanged.
			checkType(l, 2, out value);
			self.fairPlayStrageosId = value;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_fairPlayIntList(IntPtr l)
	{
		try
		{
			C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009 self = (C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009)checkSelf(l);
			pushValue(l, self.fairPlayIntList);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_fairPlayIntList(IntPtr l)
	{
		try
		{
			C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009 self = (C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009)checkSelf(l);
			listFairPlayInt[] value;
			// The generic checkType converts the Lua value in slot 2 into a listFairPlayInt array.
			// If it cannot, the exception lands in the catch before the assignment, so the field
			// keeps its previous array.
			checkType<listFairPlayInt[]>(l, 2, out value);
			self.fairPlayIntList = value;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		getTypeTable(l, "C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009");
		addMember(l, "type", get_type, set_type, true);
		addMember(l, "fairPlayStrageosId", get_fairPlayStrageosId, set_fairPlayStrageosId, true);
		// The names given to addMember are the property names Lua scripts use, and each one pairs
		// with the get and set callbacks defined above.
		addMember(l, "fairPlayIntList", get_fairPlayIntList, set_fairPlayIntList, true);
		createTypeMetatable(l, constructor, typeof(C2077_CG_UPDATE_FAIR_PLAY_EMBATTLE_INFO_1009), typeof(Net.Package.ProtocolBase));
	}
}

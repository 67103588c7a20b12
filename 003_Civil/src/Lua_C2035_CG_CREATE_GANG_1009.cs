/*
 * Makes the C2035_CG_CREATE_GANG_1009 message usable from Lua, exposing gangName as a string and
 * iconId, gangColor and approveRule as Int32 values, each readable and writable. reg opens the
 * type table, attaches the four getter and setter pairs as instance properties, then creates the
 * metatable with the constructor and ProtocolBase as base type. Every getter takes the message
 * from stack slot 1 and pushes one field; every setter takes the message from slot 1 and the new
 * value from slot 2, writes the field and pushes nothing. Any exception is turned into a Lua
 * error.
 */
using System;
using Net.Package;
using Config;

public class Lua_C2035_CG_CREATE_GANG_1009 :SLua.LuaObject
{
	public Lua_C2035_CG_CREATE_GANG_1009() {}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		// Pushes one freshly constructed message, whose fields keep their defaults until Lua sets
		// them.
		try
		{
			C2035_CG_CREATE_GANG_1009 data = new C2035_CG_CREATE_GANG_1009();
			SLua.LuaObject.pushValue(l, data);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_gangName(IntPtr l)
	{
		try
		{
			C2035_CG_CREATE_GANG_1009 data = (C2035_CG_CREATE_GANG_1009)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, data.gangName);
			// One value is left on the stack, so the getter returns 1.
			return 1;
		}
		catch(Exception e)
		{
			// luaL_error raises a Lua error with the exception text; the return below it only
			// satisfies the compiler.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangName(IntPtr l)
	{
		try
		{
			C2035_CG_CREATE_GANG_1009 arg0 = (C2035_CG_CREATE_GANG_1009)SLua.LuaObject.checkSelf(l);
			System.String v2;
			// Argument 2 is read as a string; the message itself sits at argument 1.
			SLua.LuaObject.checkType(l, 2, out v2);
			arg0.gangName=v2;
			return 0;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_iconId(IntPtr l)
	{
		try
		{
			C2035_CG_CREATE_GANG_1009 data = (C2035_CG_CREATE_GANG_1009)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, data.iconId);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_iconId(IntPtr l)
	{
		try
		{
			C2035_CG_CREATE_GANG_1009 arg0 = (C2035_CG_CREATE_GANG_1009)SLua.LuaObject.checkSelf(l);
			System.Int32 v2;
			// Argument 2 must convert to Int32 before it is stored in iconId.
			SLua.LuaObject.checkType(l, 2, out v2);
			arg0.iconId=v2;
			return 0;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_gangColor(IntPtr l)
	{
		try
		{
			C2035_CG_CREATE_GANG_1009 data = (C2035_CG_CREATE_GANG_1009)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, data.gangColor);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangColor(IntPtr l)
	{
		try
		{
			C2035_CG_CREATE_GANG_1009 arg0 = (C2035_CG_CREATE_GANG_1009)SLua.LuaObject.checkSelf(l);
			System.Int32 v2;
			// Same Int32 conversion as iconId, written to gangColor.
			SLua.LuaObject.checkType(l, 2, out v2);
			arg0.gangColor=v2;
			return 0;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_approveRule(IntPtr l)
	{
		try
		{
			C2035_CG_CREATE_GANG_1009 data = (C2035_CG_CREATE_GANG_1009)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, data.approveRule);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_approveRule(IntPtr l)
	{
		try
		{
			C2035_CG_CREATE_GANG_1009 arg0 = (C2035_CG_CREATE_GANG_1009)SLua.LuaObject.checkSelf(l);
			System.Int32 v2;
			// Converts argument 2 to Int32 and stores it in approveRule.
			SLua.LuaObject.checkType(l, 2, out v2);
			arg0.approveRule=v2;
			return 0;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Each addMember call here must fall between getTypeTable and createTypeMetatable, which open
	/// and finish the same type table.
	/// </summary>
	static public void reg(IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "C2035_CG_CREATE_GANG_1009");
		SLua.LuaObject.addMember(l, "gangName", get_gangName, set_gangName, true);
		SLua.LuaObject.addMember(l, "iconId", get_iconId, set_iconId, true);
		SLua.LuaObject.addMember(l, "gangColor", get_gangColor, set_gangColor, true);
		SLua.LuaObject.addMember(l, "approveRule", get_approveRule, set_approveRule, true);
		// Links the constructor and sets ProtocolBase as the Lua-visible base type.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2035_CG_CREATE_GANG_1009),typeof(ProtocolBase));
	}
}

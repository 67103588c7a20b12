/*
 * Exposes the C2035_CG_GANG_ACCEPT_TASK_1079 message to Lua, with a constructor and a read-write
 * Int32 taskId property. reg opens the type table, registers the getter and setter pair as an
 * instance member, and finishes the metatable with ProtocolBase as base type. Getters return 1
 * value, setters 0, and exceptions become Lua errors.
 */
using System;
using Net.Package;
using Config;

public class Lua_C2035_CG_GANG_ACCEPT_TASK_1079 :SLua.LuaObject
{
	public Lua_C2035_CG_GANG_ACCEPT_TASK_1079() {}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_ACCEPT_TASK_1079 data = new C2035_CG_GANG_ACCEPT_TASK_1079();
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
	static public int get_taskId(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_ACCEPT_TASK_1079 data = (C2035_CG_GANG_ACCEPT_TASK_1079)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, data.taskId);
			return 1;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_taskId(IntPtr l)
	{
		try
		{
			C2035_CG_GANG_ACCEPT_TASK_1079 arg0 = (C2035_CG_GANG_ACCEPT_TASK_1079)SLua.LuaObject.checkSelf(l);
			System.Int32 v2;
			// Argument 1 is the message and argument 2 the new taskId, converted to Int32.
			SLua.LuaObject.checkType(l, 2, out v2);
			arg0.taskId=v2;
			return 0;
		}
		catch(Exception e)
		{
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "C2035_CG_GANG_ACCEPT_TASK_1079");
		// Binds Lua's taskId property to the getter and setter above.
		SLua.LuaObject.addMember(l, "taskId", get_taskId, set_taskId, true);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2035_CG_GANG_ACCEPT_TASK_1079),typeof(ProtocolBase));
	}
}

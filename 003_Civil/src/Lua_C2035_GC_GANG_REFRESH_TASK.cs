/// <summary>
/// Exposes the C2035_GC_GANG_REFRESH_TASK packet to Lua scripts through SLua. reg binds a constant
/// CmdKey on the type, plus a status field and a taskList array of listTask, and gives the type a
/// constructor and ProtocolBase as its parent. Each getter takes the packet from stack slot 1 and
/// pushes one field. Each setter converts stack slot 2 into the field's type and stores it.
/// Failures in any callback are raised as Lua errors carrying the exception text.
/// </summary>
public class Lua_C2035_GC_GANG_REFRESH_TASK : SLua.LuaObject {
	public Lua_C2035_GC_GANG_REFRESH_TASK() {
	}


	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {			
			// Takes no Lua arguments and returns the one new packet it pushes.
			var v=new C2035_GC_GANG_REFRESH_TASK();
			SLua.LuaObject.pushValue(l,v);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CmdKey(System.IntPtr l) {
		try {
			// Pushes a constant that does not depend on any instance, which is why reg binds it
			// without a setter.
			SLua.LuaObject.pushValue(l,20351068);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_status(System.IntPtr l) {
		try {
			C2035_GC_GANG_REFRESH_TASK self=(C2035_GC_GANG_REFRESH_TASK)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,self.status);
			return 1;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_status(System.IntPtr l) {
		try {
			C2035_GC_GANG_REFRESH_TASK self=(C2035_GC_GANG_REFRESH_TASK)SLua.LuaObject.checkSelf(l);
			System.Int16 v;
			// The Lua value is narrowed to Int16 to match the status field.
			SLua.LuaObject.checkType(l,2,out v);
			self.status=v;
	        return 0;
		}
		catch (System.Exception e) {
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_taskList(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_REFRESH_TASK self = (C2035_GC_GANG_REFRESH_TASK)SLua.LuaObject.checkSelf(l);
            // Hands the listTask array to SLua's pushValue, which decides how Lua sees it.
            SLua.LuaObject.pushValue(l, self.taskList);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_taskList(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_REFRESH_TASK self = (C2035_GC_GANG_REFRESH_TASK)SLua.LuaObject.checkSelf(l);
            listTask[] v;
            // checkType must produce a listTask array from slot 2; if the conversion throws, the
            // catch below turns it into a Lua error.
            SLua.LuaObject.checkType(l, 2, out v);
            self.taskList = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

	static public void reg(System.IntPtr l) {
		// Registration order matters: members are added to this table before createTypeMetatable
		// builds the type from it.
		SLua.LuaObject.getTypeTable(l,"C2035_GC_GANG_REFRESH_TASK");
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
        SLua.LuaObject.addMember(l, "status", get_status, set_status, true);
        SLua.LuaObject.addMember(l, "taskList", get_taskList, set_taskList, true);
		// The parent type ProtocolBase is linked in the metatable.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C2035_GC_GANG_REFRESH_TASK),typeof(Net.Package.ProtocolBase));
	}
}

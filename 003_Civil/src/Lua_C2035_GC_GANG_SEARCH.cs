/// <summary>
/// Binds the C2035_GC_GANG_SEARCH packet to Lua via SLua so scripts can build it and get or set its
/// fields. reg adds a read-only CmdKey on the type, a read/write status, a gangList array of
/// listGang on instances, a constructor, and ProtocolBase as the parent. Getters push one field of
/// the packet taken from stack slot 1. Setters convert slot 2 to the field's type and store it. Any
/// exception is raised to Lua as an error.
/// </summary>
public class Lua_C2035_GC_GANG_SEARCH : SLua.LuaObject {
	public Lua_C2035_GC_GANG_SEARCH() {
	}


	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {			
			// Returns 1 because exactly one value, the new packet, is pushed.
			var v=new C2035_GC_GANG_SEARCH();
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
			// A constant key, pushed without looking at any packet.
			SLua.LuaObject.pushValue(l,20351034);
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
			C2035_GC_GANG_SEARCH self=(C2035_GC_GANG_SEARCH)SLua.LuaObject.checkSelf(l);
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
			C2035_GC_GANG_SEARCH self=(C2035_GC_GANG_SEARCH)SLua.LuaObject.checkSelf(l);
			System.Int16 v;
			// status is stored as an Int16, so the Lua number is converted to that width first.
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
    static public int get_gangList(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_SEARCH self = (C2035_GC_GANG_SEARCH)SLua.LuaObject.checkSelf(l);
            // The listGang array is passed to pushValue, and SLua decides its form in Lua.
            SLua.LuaObject.pushValue(l, self.gangList);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_gangList(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_SEARCH self = (C2035_GC_GANG_SEARCH)SLua.LuaObject.checkSelf(l);
            listGang[] v;
            // Reads slot 2 as a listGang array; a value that cannot be converted throws and
            // becomes a Lua error.
            SLua.LuaObject.checkType(l, 2, out v);
            self.gangList = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

	static public void reg(System.IntPtr l) {
		// The table fetched here collects the members below before createTypeMetatable turns it
		// into the Lua type.
		SLua.LuaObject.getTypeTable(l,"C2035_GC_GANG_SEARCH");
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
        SLua.LuaObject.addMember(l, "status", get_status, set_status, true);
        SLua.LuaObject.addMember(l, "gangList", get_gangList, set_gangList, true);
		// ProtocolBase is named as the parent in the metatable, next to the constructor callback.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C2035_GC_GANG_SEARCH),typeof(Net.Package.ProtocolBase));
	}
}

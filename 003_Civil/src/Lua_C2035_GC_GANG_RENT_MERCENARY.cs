/// <summary>
/// Makes the C2035_GC_GANG_RENT_MERCENARY packet usable from Lua with SLua. reg registers a static
/// constant CmdKey, two instance properties, status (Int16) and id (Int32), a constructor, and
/// ProtocolBase as the base type. The getters read the packet from stack slot 1 and push one value.
/// The setters also read a converted value from slot 2 and return 0 because they push nothing. Each
/// callback catches exceptions and raises them in Lua as errors.
/// </summary>
public class Lua_C2035_GC_GANG_RENT_MERCENARY : SLua.LuaObject {
	public Lua_C2035_GC_GANG_RENT_MERCENARY() {
	}


	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {			
			// A fresh packet with default field values is pushed as the constructor's single
			// result.
			var v=new C2035_GC_GANG_RENT_MERCENARY();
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
			// The key is the same on every call and needs no packet on the stack.
			SLua.LuaObject.pushValue(l,20351078);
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
			C2035_GC_GANG_RENT_MERCENARY self=(C2035_GC_GANG_RENT_MERCENARY)SLua.LuaObject.checkSelf(l);
			// Pushes status from the packet found in slot 1; a value of another type makes the
			// cast throw.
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
			C2035_GC_GANG_RENT_MERCENARY self=(C2035_GC_GANG_RENT_MERCENARY)SLua.LuaObject.checkSelf(l);
			System.Int16 v;
			// Slot 2 is converted to Int16 before it is stored in status.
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
    static public int get_id(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_RENT_MERCENARY self = (C2035_GC_GANG_RENT_MERCENARY)SLua.LuaObject.checkSelf(l);
            // id reaches Lua as a plain number.
            SLua.LuaObject.pushValue(l, self.id);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_id(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_RENT_MERCENARY self = (C2035_GC_GANG_RENT_MERCENARY)SLua.LuaObject.checkSelf(l);
            System.Int32 v;
            // Slot 2 is converted to Int32 and assigned to id.
            SLua.LuaObject.checkType(l, 2, out v);
            self.id = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

	static public void reg(System.IntPtr l) {
		// addMember calls populate this type table, so they must precede createTypeMetatable.
		SLua.LuaObject.getTypeTable(l,"C2035_GC_GANG_RENT_MERCENARY");
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
        SLua.LuaObject.addMember(l, "status", get_status, set_status, true);
        SLua.LuaObject.addMember(l, "id", get_id, set_id, true);
		// Gives Lua a callable constructor and chains the metatable to ProtocolBase.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C2035_GC_GANG_RENT_MERCENARY),typeof(Net.Package.ProtocolBase));
	}
}

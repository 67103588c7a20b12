/// <summary>
/// Binds the C2035_GC_GANG_RECEIVE_FEAST packet to Lua with SLua so scripts can create it and read
/// or write its fields. reg registers a constant CmdKey on the type itself and seven instance
/// properties: status, hasNext, feastModelId, name, icon, ration and feastId. Each property has a
/// getter and a setter. Every callback follows one shape: it gets the packet from stack slot 1,
/// reads a new value from slot 2 when setting, and returns the number of values it pushed. Any C#
/// exception is reported back to Lua as an error. The Lua type is created with ProtocolBase as its
/// parent.
/// </summary>
public class Lua_C2035_GC_GANG_RECEIVE_FEAST : SLua.LuaObject {
	public Lua_C2035_GC_GANG_RECEIVE_FEAST() {
	}


	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		// Builds a packet with its default field values; Lua gets it back as the single return
		// value.
		try {			
			var v=new C2035_GC_GANG_RECEIVE_FEAST();
			SLua.LuaObject.pushValue(l,v);
			return 1;
		}
		catch (System.Exception e) {
			// The exception's ToString text becomes the Lua error message, so scripts see the C#
			// type and stack trace.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CmdKey(System.IntPtr l) {
		try {
			// A fixed key pushed for every call; each binding class here pushes its own different
			// constant.
			SLua.LuaObject.pushValue(l,20351098);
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
			// The cast fails with an exception, caught below, when slot 1 holds some other type.
			C2035_GC_GANG_RECEIVE_FEAST self=(C2035_GC_GANG_RECEIVE_FEAST)SLua.LuaObject.checkSelf(l);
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
			C2035_GC_GANG_RECEIVE_FEAST self=(C2035_GC_GANG_RECEIVE_FEAST)SLua.LuaObject.checkSelf(l);
			System.Int16 v;
			// status is typed Int16, so the Lua number is converted to that width before the
			// assignment.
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
    static public int get_hasNext(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_RECEIVE_FEAST self = (C2035_GC_GANG_RECEIVE_FEAST)SLua.LuaObject.checkSelf(l);
            // hasNext is a Byte, so Lua receives a number, not a boolean. Because Lua treats 0 as
            // true, a script has to compare it with a number instead of testing it directly.
            SLua.LuaObject.pushValue(l, self.hasNext);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_hasNext(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_RECEIVE_FEAST self = (C2035_GC_GANG_RECEIVE_FEAST)SLua.LuaObject.checkSelf(l);
            System.Byte v;
            // The Lua value in slot 2 is read into a Byte, so a script sets it with a number such
            // as 0 or 1, not with true or false.
            SLua.LuaObject.checkType(l, 2, out v);
            self.hasNext = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_feastModelId(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_RECEIVE_FEAST self = (C2035_GC_GANG_RECEIVE_FEAST)SLua.LuaObject.checkSelf(l);
            // feastModelId is pushed as an Int32, which Lua sees as an ordinary number.
            SLua.LuaObject.pushValue(l, self.feastModelId);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_feastModelId(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_RECEIVE_FEAST self = (C2035_GC_GANG_RECEIVE_FEAST)SLua.LuaObject.checkSelf(l);
            System.Int32 v;
            // Slot 2 is converted to Int32; the setter returns 0 because it leaves no result on
            // the stack.
            SLua.LuaObject.checkType(l, 2, out v);
            self.feastModelId = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_name(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_RECEIVE_FEAST self = (C2035_GC_GANG_RECEIVE_FEAST)SLua.LuaObject.checkSelf(l);
            // name is the only string field in this packet, and it reaches Lua as a Lua string.
            SLua.LuaObject.pushValue(l, self.name);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_name(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_RECEIVE_FEAST self = (C2035_GC_GANG_RECEIVE_FEAST)SLua.LuaObject.checkSelf(l);
            System.String v;
            // Reads slot 2 as a C# string and stores it on the packet as it is.
            SLua.LuaObject.checkType(l, 2, out v);
            self.name = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_icon(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_RECEIVE_FEAST self = (C2035_GC_GANG_RECEIVE_FEAST)SLua.LuaObject.checkSelf(l);
            // icon is an Int32 field, read back in the same way as the other numeric fields.
            SLua.LuaObject.pushValue(l, self.icon);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_icon(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_RECEIVE_FEAST self = (C2035_GC_GANG_RECEIVE_FEAST)SLua.LuaObject.checkSelf(l);
            System.Int32 v;
            // Stores slot 2, converted to Int32, into icon.
            SLua.LuaObject.checkType(l, 2, out v);
            self.icon = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_ration(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_RECEIVE_FEAST self = (C2035_GC_GANG_RECEIVE_FEAST)SLua.LuaObject.checkSelf(l);
            // ration is also Int32 and is pushed as a number.
            SLua.LuaObject.pushValue(l, self.ration);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_ration(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_RECEIVE_FEAST self = (C2035_GC_GANG_RECEIVE_FEAST)SLua.LuaObject.checkSelf(l);
            System.Int32 v;
            // Converts slot 2 to Int32 and assigns it to ration.
            SLua.LuaObject.checkType(l, 2, out v);
            self.ration = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_feastId(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_RECEIVE_FEAST self = (C2035_GC_GANG_RECEIVE_FEAST)SLua.LuaObject.checkSelf(l);
            // feastId uses the same name as the field in C2035_GC_GANG_OPEN_RED_ENVELOPE, but this
            // binding reads it from this packet type only.
            SLua.LuaObject.pushValue(l, self.feastId);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_feastId(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_RECEIVE_FEAST self = (C2035_GC_GANG_RECEIVE_FEAST)SLua.LuaObject.checkSelf(l);
            System.Int32 v;
            // Converts slot 2 to Int32 and writes it into feastId; nothing is pushed.
            SLua.LuaObject.checkType(l, 2, out v);
            self.feastId = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

	static public void reg(System.IntPtr l) {
		// The table fetched here is the one the addMember calls below fill, until
		// createTypeMetatable seals it.
		SLua.LuaObject.getTypeTable(l,"C2035_GC_GANG_RECEIVE_FEAST");
		// false registers CmdKey on the type rather than on instances, and the null setter makes
		// it read-only from Lua.
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
        // true marks these as instance members resolved against a packet object; each has both a
        // getter and a setter, so all seven fields can be written from Lua.
        SLua.LuaObject.addMember(l, "status", get_status, set_status, true);
        SLua.LuaObject.addMember(l, "hasNext", get_hasNext, set_hasNext, true);
        SLua.LuaObject.addMember(l, "feastModelId", get_feastModelId, set_feastModelId, true);
        SLua.LuaObject.addMember(l, "name", get_name, set_name, true);
        SLua.LuaObject.addMember(l, "icon", get_icon, set_icon, true);
        SLua.LuaObject.addMember(l, "ration", get_ration, set_ration, true);
        SLua.LuaObject.addMember(l, "feastId", get_feastId, set_feastId, true);
		// The constructor callback answers Lua calls on the type, and ProtocolBase becomes the
		// parent in the metatable chain.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C2035_GC_GANG_RECEIVE_FEAST),typeof(Net.Package.ProtocolBase));
	}
}

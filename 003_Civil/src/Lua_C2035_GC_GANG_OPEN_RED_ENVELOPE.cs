/// <summary>
/// Exposes the C2035_GC_GANG_OPEN_RED_ENVELOPE packet type to Lua through SLua. reg builds the
/// type's Lua table with a static, read-only CmdKey, the read/write instance properties status and
/// feastId, a constructor, and ProtocolBase as the parent type. Each binding is a static callback
/// that reads its target and arguments from the Lua stack, touches one field, pushes any result and
/// returns how many values it pushed. An exception in any callback is turned into a Lua error
/// instead of escaping into native code.
/// </summary>
public class Lua_C2035_GC_GANG_OPEN_RED_ENVELOPE : SLua.LuaObject {
	public Lua_C2035_GC_GANG_OPEN_RED_ENVELOPE() {
	}


	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {			
			// Takes no arguments from the stack and pushes one new packet, which is why it returns
			// 1.
			var v=new C2035_GC_GANG_OPEN_RED_ENVELOPE();
			SLua.LuaObject.pushValue(l,v);
			return 1;
		}
		catch (System.Exception e) {
			// Raises a Lua error that carries the exception's full text, so the failure shows up
			// on the Lua side.
			LuaInterface.LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_CmdKey(System.IntPtr l) {
		try {
			// The key is a constant and never read from an instance, which matches its
			// registration in reg as a non-instance member with no setter.
			SLua.LuaObject.pushValue(l,20351104);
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
			// checkSelf takes the object from the first stack slot, the value the property was
			// looked up on, and the cast requires it to be this packet type.
			C2035_GC_GANG_OPEN_RED_ENVELOPE self=(C2035_GC_GANG_OPEN_RED_ENVELOPE)SLua.LuaObject.checkSelf(l);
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
			C2035_GC_GANG_OPEN_RED_ENVELOPE self=(C2035_GC_GANG_OPEN_RED_ENVELOPE)SLua.LuaObject.checkSelf(l);
			System.Int16 v;
			// The new value sits in slot 2, after self, and is converted to Int16 before it is
			// stored; a setter pushes nothing, so it returns 0.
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
    static public int get_feastId(System.IntPtr l)
    {
        try
        {
            C2035_GC_GANG_OPEN_RED_ENVELOPE self = (C2035_GC_GANG_OPEN_RED_ENVELOPE)SLua.LuaObject.checkSelf(l);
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
            C2035_GC_GANG_OPEN_RED_ENVELOPE self = (C2035_GC_GANG_OPEN_RED_ENVELOPE)SLua.LuaObject.checkSelf(l);
            System.Int32 v;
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
		// addMember fills the table fetched here and createTypeMetatable finishes it, so every
		// addMember call has to come between the two.
		SLua.LuaObject.getTypeTable(l,"C2035_GC_GANG_OPEN_RED_ENVELOPE");
		SLua.LuaObject.addMember(l,"CmdKey",get_CmdKey,null,false);
        SLua.LuaObject.addMember(l, "status", get_status, set_status, true);
        SLua.LuaObject.addMember(l, "feastId", get_feastId, set_feastId, true);
		// Naming ProtocolBase as the parent links this type's metatable to the bindings of that
		// base type.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(C2035_GC_GANG_OPEN_RED_ENVELOPE),typeof(Net.Package.ProtocolBase));
	}
}

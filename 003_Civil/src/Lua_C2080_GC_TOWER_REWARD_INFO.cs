/// <summary>
/// Lets Lua scripts build and edit C2080_GC_TOWER_REWARD_INFO messages through SLua. reg builds a
/// type table that maps the status, level, price, total and left fields to static getter and setter
/// callbacks, adds a read-only CmdKey, and ties construction to constructor. Each callback reads
/// its inputs from the Lua stack and returns the count of values it pushed. Getters and setters go
/// through checkSelf to reach the wrapped object. Exceptions are turned into Lua errors inside each
/// callback.
/// </summary>
public class Lua_C2080_GC_TOWER_REWARD_INFO : SLua.LuaObject
{
    /// <summary>
    /// Stateless; SLua only ever calls the static members below.
    /// </summary>
    public Lua_C2080_GC_TOWER_REWARD_INFO()
    {
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            // All fields start at their defaults, so a script must assign each one it needs before
            // using the message.
            C2080_GC_TOWER_REWARD_INFO o = new C2080_GC_TOWER_REWARD_INFO();
            SLua.LuaObject.pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            // The message carries the full exception text, so a failed cast or conversion shows
            // its C# cause to the script.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_CmdKey(System.IntPtr l)
    {
        try
        {
            // Pushed as a constant, not read from an instance, so reading CmdKey needs no self
            // argument.
            SLua.LuaObject.pushValue(l, 20801022);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_status(System.IntPtr l)
    {
        try
        {
            // A wrong or missing self at stack slot 1 makes the cast or the field read throw, and
            // that is reported as a Lua error.
            C2080_GC_TOWER_REWARD_INFO self = (C2080_GC_TOWER_REWARD_INFO)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.status);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_status(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_REWARD_INFO self = (C2080_GC_TOWER_REWARD_INFO)SLua.LuaObject.checkSelf(l);
            // Only status is a short in this message; the other setters read an int.
            short v;
            SLua.LuaObject.checkType(l, 2, out v);
            // The value is stored directly, with no range check at this level.
            self.status = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_level(System.IntPtr l)
    {
        try
        {
            // level, price, total and left each follow the same get and set pattern with int
            // values.
            C2080_GC_TOWER_REWARD_INFO self = (C2080_GC_TOWER_REWARD_INFO)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.level);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_level(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_REWARD_INFO self = (C2080_GC_TOWER_REWARD_INFO)SLua.LuaObject.checkSelf(l);
            // For msg.level = 5, checkType reads the 5 from slot 2 into v before it is stored.
            int v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.level = v;
            // Returning 0 tells Lua that an assignment yields no values.
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_price(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_REWARD_INFO self = (C2080_GC_TOWER_REWARD_INFO)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.price);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_price(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_REWARD_INFO self = (C2080_GC_TOWER_REWARD_INFO)SLua.LuaObject.checkSelf(l);
            int v;
            // The price value is read from slot 2, the value side of the assignment.
            SLua.LuaObject.checkType(l, 2, out v);
            self.price = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_total(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_REWARD_INFO self = (C2080_GC_TOWER_REWARD_INFO)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.total);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_total(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_REWARD_INFO self = (C2080_GC_TOWER_REWARD_INFO)SLua.LuaObject.checkSelf(l);
            int v;
            // total is read from slot 2 as an int, like the other non-status fields.
            SLua.LuaObject.checkType(l, 2, out v);
            self.total = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_left(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_REWARD_INFO self = (C2080_GC_TOWER_REWARD_INFO)SLua.LuaObject.checkSelf(l);
            // Pushes the current left value as the single result.
            SLua.LuaObject.pushValue(l, self.left);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_left(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_REWARD_INFO self = (C2080_GC_TOWER_REWARD_INFO)SLua.LuaObject.checkSelf(l);
            int v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.left = v;
            // No values are returned to Lua after the store.
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Run for a Lua state before scripts touch this type; members must be added between
    /// getTypeTable and createTypeMetatable, which finishes the table.
    /// </summary>
    public static void reg(System.IntPtr l)
    {
        SLua.LuaObject.getTypeTable(l, "C2080_GC_TOWER_REWARD_INFO");
        // The null setter makes CmdKey read-only, and false registers it on the type, not on
        // instances.
        SLua.LuaObject.addMember(l, "CmdKey", get_CmdKey, null, false);
        // Each field gets both accessors, and true makes it an instance member.
        SLua.LuaObject.addMember(l, "status", get_status, set_status, true);
        SLua.LuaObject.addMember(l, "level", get_level, set_level, true);
        SLua.LuaObject.addMember(l, "price", get_price, set_price, true);
        SLua.LuaObject.addMember(l, "total", get_total, set_total, true);
        SLua.LuaObject.addMember(l, "left", get_left, set_left, true);
        // Registers constructor for creating objects from Lua; ProtocolBase as parent lets lookups
        // fall through to members registered for that base type.
        SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2080_GC_TOWER_REWARD_INFO), typeof(Net.Package.ProtocolBase));
    }
}

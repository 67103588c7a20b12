/// <summary>
/// Lets Lua scripts create and edit C2080_GC_TOWER_RESOURCE_INFO messages through SLua. reg builds
/// a type table that maps each field name to a static getter and setter, and maps construction to
/// the constructor callback. Every callback receives the raw Lua state, reads its arguments from
/// the Lua stack and returns how many values it pushed back. A script read such as msg.energy goes
/// to get_energy, which gets the wrapped object through checkSelf and pushes that field. Exceptions
/// are turned into Lua errors so they do not escape the callback.
/// </summary>
public class Lua_C2080_GC_TOWER_RESOURCE_INFO : SLua.LuaObject
{
    /// <summary>
    /// Holds no state; all behaviour is in the static callbacks that reg hands to SLua.
    /// </summary>
    public Lua_C2080_GC_TOWER_RESOURCE_INFO()
    {
    }

    /// <summary>
    /// MonoPInvokeCallback lets this static method be passed to native Lua as a function pointer
    /// under ahead-of-time compilation, so every callback here carries it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            // The parameterless constructor is used, so every field starts at its default until a
            // script assigns it.
            C2080_GC_TOWER_RESOURCE_INFO o = new C2080_GC_TOWER_RESOURCE_INFO();
            SLua.LuaObject.pushValue(l, o);
            // The new object is the single value left on the stack for the Lua caller.
            return 1;
        }
        catch (System.Exception e)
        {
            // ToString includes the stack trace, so the Lua error message shows where the C# side
            // failed.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_CmdKey(System.IntPtr l)
    {
        try
        {
            // CmdKey is a fixed number pushed without touching any instance, so it needs no
            // checkSelf and works when read from the type itself.
            SLua.LuaObject.pushValue(l, 20801020);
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
            // checkSelf takes the object the property was accessed on, at stack slot 1; a
            // mismatched object makes the cast throw, and the catch reports that to Lua.
            C2080_GC_TOWER_RESOURCE_INFO self = (C2080_GC_TOWER_RESOURCE_INFO)SLua.LuaObject.checkSelf(l);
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
            C2080_GC_TOWER_RESOURCE_INFO self = (C2080_GC_TOWER_RESOURCE_INFO)SLua.LuaObject.checkSelf(l);
            // status is a 16-bit short while the other fields here are int, so the Lua number is
            // read into a short.
            short v;
            // Slot 2 holds the assigned value: for msg.status = 3, slot 1 is msg and slot 2 is 3.
            SLua.LuaObject.checkType(l, 2, out v);
            self.status = v;
            // A setter pushes nothing, so it reports zero results.
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_energy(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_RESOURCE_INFO self = (C2080_GC_TOWER_RESOURCE_INFO)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.energy);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_energy(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_RESOURCE_INFO self = (C2080_GC_TOWER_RESOURCE_INFO)SLua.LuaObject.checkSelf(l);
            // energy, star, scrap and rune all follow the same pattern: read slot 2 as an int,
            // then store it on the object.
            int v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.energy = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_star(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_RESOURCE_INFO self = (C2080_GC_TOWER_RESOURCE_INFO)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.star);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_star(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_RESOURCE_INFO self = (C2080_GC_TOWER_RESOURCE_INFO)SLua.LuaObject.checkSelf(l);
            int v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.star = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_scrap(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_RESOURCE_INFO self = (C2080_GC_TOWER_RESOURCE_INFO)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.scrap);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_scrap(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_RESOURCE_INFO self = (C2080_GC_TOWER_RESOURCE_INFO)SLua.LuaObject.checkSelf(l);
            int v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.scrap = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_rune(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_RESOURCE_INFO self = (C2080_GC_TOWER_RESOURCE_INFO)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.rune);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_rune(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_RESOURCE_INFO self = (C2080_GC_TOWER_RESOURCE_INFO)SLua.LuaObject.checkSelf(l);
            int v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.rune = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Must run for a Lua state before scripts use this type; the order is open the table, add the
    /// members, then build the metatable, because addMember writes into the table that getTypeTable
    /// opened.
    /// </summary>
    public static void reg(System.IntPtr l)
    {
        SLua.LuaObject.getTypeTable(l, "C2080_GC_TOWER_RESOURCE_INFO");
        // The null setter and false flag make CmdKey a read-only member of the type rather than of
        // each instance.
        SLua.LuaObject.addMember(l, "CmdKey", get_CmdKey, null, false);
        // The true flag marks these fields as instance members, reached through the object passed
        // as self.
        SLua.LuaObject.addMember(l, "status", get_status, set_status, true);
        SLua.LuaObject.addMember(l, "energy", get_energy, set_energy, true);
        SLua.LuaObject.addMember(l, "star", get_star, set_star, true);
        SLua.LuaObject.addMember(l, "scrap", get_scrap, set_scrap, true);
        SLua.LuaObject.addMember(l, "rune", get_rune, set_rune, true);
        // Registers constructor as what Lua calls to build a new object; naming ProtocolBase as
        // parent lets lookups fall through to members registered for that base type.
        SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2080_GC_TOWER_RESOURCE_INFO), typeof(Net.Package.ProtocolBase));
    }
}

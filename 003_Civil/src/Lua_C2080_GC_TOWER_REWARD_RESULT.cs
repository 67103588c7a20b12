/// <summary>
/// Lets Lua scripts build and edit C2080_GC_TOWER_REWARD_RESULT messages through SLua. It covers
/// the same status, level, price, total and left fields as the reward-info wrapper, plus a
/// rewardList array of RewardList entries. reg maps every field to static getter and setter
/// callbacks, adds a read-only CmdKey, and ties construction to constructor. Each callback pulls
/// arguments off the Lua stack, uses checkSelf to reach the wrapped object, and returns the number
/// of values it pushed. Exceptions are turned into Lua errors inside each callback.
/// </summary>
public class Lua_C2080_GC_TOWER_REWARD_RESULT : SLua.LuaObject
{
    /// <summary>
    /// Holds nothing; reg registers only the static callbacks.
    /// </summary>
    public Lua_C2080_GC_TOWER_REWARD_RESULT()
    {
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            // A default-constructed message: scalars start at zero, and rewardList keeps whatever
            // its own type sets up until a script assigns it.
            C2080_GC_TOWER_REWARD_RESULT o = new C2080_GC_TOWER_REWARD_RESULT();
            SLua.LuaObject.pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            // ToString carries the stack trace into the Lua error, which helps trace bad casts or
            // conversions.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_CmdKey(System.IntPtr l)
    {
        try
        {
            // A constant pushed without reading any instance; it differs from the other tower
            // messages' keys, and scripts read it from the type.
            SLua.LuaObject.pushValue(l, 20801010);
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
            // Slot 1 is the object the field was accessed on; an object of another type makes this
            // cast throw.
            C2080_GC_TOWER_REWARD_RESULT self = (C2080_GC_TOWER_REWARD_RESULT)SLua.LuaObject.checkSelf(l);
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
            C2080_GC_TOWER_REWARD_RESULT self = (C2080_GC_TOWER_REWARD_RESULT)SLua.LuaObject.checkSelf(l);
            // status is the only short field; every other scalar here is an int.
            short v;
            SLua.LuaObject.checkType(l, 2, out v);
            // Stored as given; this wrapper applies no range check.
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
            // level, price, total and left use the same int get and set pattern.
            C2080_GC_TOWER_REWARD_RESULT self = (C2080_GC_TOWER_REWARD_RESULT)SLua.LuaObject.checkSelf(l);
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
            C2080_GC_TOWER_REWARD_RESULT self = (C2080_GC_TOWER_REWARD_RESULT)SLua.LuaObject.checkSelf(l);
            int v;
            // For msg.level = 7, slot 1 is msg and slot 2 is 7, which checkType reads into v.
            SLua.LuaObject.checkType(l, 2, out v);
            self.level = v;
            // A setter returns 0 because it leaves no results on the stack.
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
            C2080_GC_TOWER_REWARD_RESULT self = (C2080_GC_TOWER_REWARD_RESULT)SLua.LuaObject.checkSelf(l);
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
            C2080_GC_TOWER_REWARD_RESULT self = (C2080_GC_TOWER_REWARD_RESULT)SLua.LuaObject.checkSelf(l);
            int v;
            // The assigned value comes from slot 2.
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
            C2080_GC_TOWER_REWARD_RESULT self = (C2080_GC_TOWER_REWARD_RESULT)SLua.LuaObject.checkSelf(l);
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
            C2080_GC_TOWER_REWARD_RESULT self = (C2080_GC_TOWER_REWARD_RESULT)SLua.LuaObject.checkSelf(l);
            int v;
            // total is read from slot 2 as an int, like the other non-status scalars.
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
            C2080_GC_TOWER_REWARD_RESULT self = (C2080_GC_TOWER_REWARD_RESULT)SLua.LuaObject.checkSelf(l);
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
            C2080_GC_TOWER_REWARD_RESULT self = (C2080_GC_TOWER_REWARD_RESULT)SLua.LuaObject.checkSelf(l);
            int v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.left = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_rewardList(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_REWARD_RESULT self = (C2080_GC_TOWER_REWARD_RESULT)SLua.LuaObject.checkSelf(l);
            // The array is pushed through SLua's general value conversion, as with the scalar
            // getters.
            SLua.LuaObject.pushValue(l, self.rewardList);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_rewardList(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_REWARD_RESULT self = (C2080_GC_TOWER_REWARD_RESULT)SLua.LuaObject.checkSelf(l);
            // The whole array is read from slot 2, so an assignment replaces rewardList as one
            // value rather than editing single entries.
            RewardList[] v;
            SLua.LuaObject.checkType(l, 2, out v);
            // The object now holds the array that checkType produced.
            self.rewardList = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Must run for a Lua state before scripts use this type; all addMember calls sit between
    /// getTypeTable and createTypeMetatable, which finishes the table.
    /// </summary>
    public static void reg(System.IntPtr l)
    {
        SLua.LuaObject.getTypeTable(l, "C2080_GC_TOWER_REWARD_RESULT");
        // A null setter with false registers CmdKey as read-only on the type, not on each
        // instance.
        SLua.LuaObject.addMember(l, "CmdKey", get_CmdKey, null, false);
        SLua.LuaObject.addMember(l, "status", get_status, set_status, true);
        SLua.LuaObject.addMember(l, "level", get_level, set_level, true);
        SLua.LuaObject.addMember(l, "price", get_price, set_price, true);
        SLua.LuaObject.addMember(l, "total", get_total, set_total, true);
        SLua.LuaObject.addMember(l, "left", get_left, set_left, true);
        // rewardList is an instance member with both accessors, like the scalar fields above.
        SLua.LuaObject.addMember(l, "rewardList", get_rewardList, set_rewardList, true);
        // Registers constructor for creating objects from Lua; ProtocolBase as parent lets lookups
        // fall through to members registered for that base type.
        SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2080_GC_TOWER_REWARD_RESULT), typeof(Net.Package.ProtocolBase));
    }
}

/*
 * Exposes mapActivity to Lua with a constructor and read-write activityType and count fields. Each
 * callback takes the instance from stack slot 1, moves at most one value across the Lua stack, and
 * reports exceptions as Lua errors. reg assembles the members into the mapActivity table with
 * ProtocolBase as the base type.
 */
using Net.Package;
using System;
using SLua;
using Object = UnityEngine.Object;
public class Lua_mapActivity : LuaObject
{
    public Lua_mapActivity()
    {
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            mapActivity o = new mapActivity();
            pushValue(l, (object)o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_activityType(System.IntPtr l)
    {
        try
        {
            mapActivity self = (mapActivity)checkSelf(l);
            // activityType is stored as a byte and pushed as a single value.
            pushValue(l, self.activityType);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_activityType(System.IntPtr l)
    {
        try
        {
            mapActivity self = (mapActivity)checkSelf(l);
            byte v;
            // Read as a byte to match the field, unlike count below, which is read as an int.
            checkType(l, 2, out v);
            self.activityType = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_count(System.IntPtr l)
    {
        try
        {
            mapActivity self = (mapActivity)checkSelf(l);
            pushValue(l, self.count);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_count(System.IntPtr l)
    {
        try
        {
            mapActivity self = (mapActivity)checkSelf(l);
            int v;
            // checkType converts slot 2 to an int. If it throws, the error goes to Lua and the
            // field keeps its old value, because the assignment is never reached.
            checkType(l, 2, out v);
            self.count = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(System.IntPtr l)
    {
        getTypeTable(l, "mapActivity");
        addMember(l, "activityType", get_activityType, set_activityType, true);
        addMember(l, "count", get_count, set_count, true);
        // The final registration step, after both members have been added.
        createTypeMetatable(l, constructor, typeof(mapActivity), typeof(ProtocolBase));
    }
}

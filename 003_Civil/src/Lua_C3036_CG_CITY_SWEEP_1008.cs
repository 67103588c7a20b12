/*
 * Lets Lua scripts create the C3036_CG_CITY_SWEEP_1008 message and read or write its city and
 * times fields through SLua. The reg method builds the Lua type table, pairs each getter with its
 * setter as one property, then attaches the constructor callback and names
 * Net.Package.ProtocolBase as the parent type. Each callback gets the raw Lua state, moves a value
 * between the Lua stack and a C# field, and turns any C# exception into a Lua error.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_C3036_CG_CITY_SWEEP_1008 : LuaObject
{
    public Lua_C3036_CG_CITY_SWEEP_1008()
    {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        // An exception is reported to Lua through luaL_error with its full text rather than left
        // to escape this native callback.
        try
        {
            C3036_CG_CITY_SWEEP_1008 o = new C3036_CG_CITY_SWEEP_1008();
            LuaObject.pushValue(l, o);
            // The return value is the count of values left on the Lua stack for the caller: here
            // one, the new object.
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_city(IntPtr l)
    {
        try
        {
            C3036_CG_CITY_SWEEP_1008 self = (C3036_CG_CITY_SWEEP_1008)checkSelf(l);
            LuaObject.pushValue(l, self.city);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_city(IntPtr l)
    {
        try
        {
            C3036_CG_CITY_SWEEP_1008 self = (C3036_CG_CITY_SWEEP_1008)checkSelf(l);
            System.Int32 v;
            // Stack index 1 holds the object and index 2 holds the value being assigned, which
            // checkType converts to Int32.
            checkType(l, 2, out v);
            self.city = v;
            // A setter leaves nothing on the stack, so it returns zero.
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_times(IntPtr l)
    {
        try
        {
            C3036_CG_CITY_SWEEP_1008 self = (C3036_CG_CITY_SWEEP_1008)checkSelf(l);
            LuaObject.pushValue(l, self.times);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_times(IntPtr l)
    {
        try
        {
            C3036_CG_CITY_SWEEP_1008 self = (C3036_CG_CITY_SWEEP_1008)checkSelf(l);
            System.Int16 v;
            // times is read as Int16, unlike city, so it only holds -32768 to 32767.
            checkType(l, 2, out v);
            self.times = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "C3036_CG_CITY_SWEEP_1008");
        // The final true registers the property on instances rather than on the type table itself.
        LuaObject.addMember(l, "city", get_city, set_city, true);
        LuaObject.addMember(l, "times", get_times, set_times, true);
        // Finishes the table that getTypeTable opened, so every addMember call must come before
        // it.
        LuaObject.createTypeMetatable(l, constructor, typeof(C3036_CG_CITY_SWEEP_1008), typeof(Net.Package.ProtocolBase));
    }
}

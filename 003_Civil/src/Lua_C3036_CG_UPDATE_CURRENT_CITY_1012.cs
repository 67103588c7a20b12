/*
 * Exposes the C3036_CG_UPDATE_CURRENT_CITY_1012 message to Lua through SLua with one Int32
 * property, currentCity, and a constructor. reg adds the property to the type table, then
 * completes the metatable with ProtocolBase as the parent type.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_C3036_CG_UPDATE_CURRENT_CITY_1012 : LuaObject
{
    public Lua_C3036_CG_UPDATE_CURRENT_CITY_1012()
    {
    }

    /// <summary>
    /// Pushes a new default message and returns one value, or raises a Lua error with the exception
    /// text.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            C3036_CG_UPDATE_CURRENT_CITY_1012 o = new C3036_CG_UPDATE_CURRENT_CITY_1012();
            LuaObject.pushValue(l, o);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_currentCity(IntPtr l)
    {
        try
        {
            C3036_CG_UPDATE_CURRENT_CITY_1012 self = (C3036_CG_UPDATE_CURRENT_CITY_1012)checkSelf(l);
            LuaObject.pushValue(l, self.currentCity);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_currentCity(IntPtr l)
    {
        try
        {
            C3036_CG_UPDATE_CURRENT_CITY_1012 self = (C3036_CG_UPDATE_CURRENT_CITY_1012)checkSelf(l);
            System.Int32 v;
            // currentCity is taken from stack index 2 as an Int32, with index 1 holding the
            // message.
            checkType(l, 2, out v);
            self.currentCity = v;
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
        LuaObject.getTypeTable(l, "C3036_CG_UPDATE_CURRENT_CITY_1012");
        // Joins the getter and setter under the Lua name currentCity as an instance property.
        LuaObject.addMember(l, "currentCity", get_currentCity, set_currentCity, true);
        LuaObject.createTypeMetatable(l, constructor, typeof(C3036_CG_UPDATE_CURRENT_CITY_1012), typeof(Net.Package.ProtocolBase));
    }
}

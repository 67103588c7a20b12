/*
 * Gives Lua access to the C3036_CG_GET_EXPLORE_INFO_1037 message through SLua, with one Int32
 * property, cityId, and a constructor. reg opens the type table, adds cityId and finishes the
 * metatable with ProtocolBase as the parent.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_C3036_CG_GET_EXPLORE_INFO_1037 : LuaObject
{
    public Lua_C3036_CG_GET_EXPLORE_INFO_1037()
    {
    }

    /// <summary>
    /// Creates a message with default fields and pushes it, reporting one return value to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            C3036_CG_GET_EXPLORE_INFO_1037 o = new C3036_CG_GET_EXPLORE_INFO_1037();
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
    public static int get_cityId(IntPtr l)
    {
        try
        {
            C3036_CG_GET_EXPLORE_INFO_1037 self = (C3036_CG_GET_EXPLORE_INFO_1037)checkSelf(l);
            LuaObject.pushValue(l, self.cityId);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_cityId(IntPtr l)
    {
        try
        {
            C3036_CG_GET_EXPLORE_INFO_1037 self = (C3036_CG_GET_EXPLORE_INFO_1037)checkSelf(l);
            System.Int32 v;
            // Converts the Lua value at index 2 to Int32; index 1 is the message being changed.
            checkType(l, 2, out v);
            self.cityId = v;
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
        LuaObject.getTypeTable(l, "C3036_CG_GET_EXPLORE_INFO_1037");
        // Getter and setter share the Lua name cityId and are bound to instances because of the
        // trailing true.
        LuaObject.addMember(l, "cityId", get_cityId, set_cityId, true);
        LuaObject.createTypeMetatable(l, constructor, typeof(C3036_CG_GET_EXPLORE_INFO_1037), typeof(Net.Package.ProtocolBase));
    }
}

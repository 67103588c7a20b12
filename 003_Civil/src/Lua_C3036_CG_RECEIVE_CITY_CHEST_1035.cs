/*
 * Lets Lua create the C3036_CG_RECEIVE_CITY_CHEST_1035 message and get or set its Int32 id field
 * through SLua. reg adds the property to the type table and then finishes the metatable, naming
 * ProtocolBase as the parent.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_C3036_CG_RECEIVE_CITY_CHEST_1035 : LuaObject
{
    public Lua_C3036_CG_RECEIVE_CITY_CHEST_1035()
    {
    }

    /// <summary>
    /// Returns one value to Lua, the new message, or raises a Lua error with the exception text on
    /// failure.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            C3036_CG_RECEIVE_CITY_CHEST_1035 o = new C3036_CG_RECEIVE_CITY_CHEST_1035();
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
    public static int get_id(IntPtr l)
    {
        try
        {
            C3036_CG_RECEIVE_CITY_CHEST_1035 self = (C3036_CG_RECEIVE_CITY_CHEST_1035)checkSelf(l);
            LuaObject.pushValue(l, self.id);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_id(IntPtr l)
    {
        try
        {
            C3036_CG_RECEIVE_CITY_CHEST_1035 self = (C3036_CG_RECEIVE_CITY_CHEST_1035)checkSelf(l);
            System.Int32 v;
            // The value at stack index 2 is converted to Int32 before it is stored in id.
            checkType(l, 2, out v);
            self.id = v;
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
        LuaObject.getTypeTable(l, "C3036_CG_RECEIVE_CITY_CHEST_1035");
        // true binds id to message instances rather than to the type table.
        LuaObject.addMember(l, "id", get_id, set_id, true);
        LuaObject.createTypeMetatable(l, constructor, typeof(C3036_CG_RECEIVE_CITY_CHEST_1035), typeof(Net.Package.ProtocolBase));
    }
}

/*
 * Makes the C3036_CG_EXPLORE_CITY_1013 message usable from Lua through SLua, with two Int32
 * properties, cityId and id, and a constructor. The reg method registers both properties on one
 * type table before finishing it with ProtocolBase as the parent type. Each accessor checks that
 * stack index 1 is an instance of this message, then either pushes a field's value (returning one)
 * or stores the value at index 2 (returning zero).
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_C3036_CG_EXPLORE_CITY_1013 : LuaObject
{
    public Lua_C3036_CG_EXPLORE_CITY_1013()
    {
    }

    /// <summary>
    /// Builds a default message object and leaves it on the Lua stack as the single return value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            C3036_CG_EXPLORE_CITY_1013 o = new C3036_CG_EXPLORE_CITY_1013();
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
            C3036_CG_EXPLORE_CITY_1013 self = (C3036_CG_EXPLORE_CITY_1013)checkSelf(l);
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
            C3036_CG_EXPLORE_CITY_1013 self = (C3036_CG_EXPLORE_CITY_1013)checkSelf(l);
            System.Int32 v;
            // The new cityId comes from stack index 2 and is converted to Int32.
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

    /// <summary>
    /// id uses the same pattern as cityId but reads and writes its own field.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_id(IntPtr l)
    {
        try
        {
            C3036_CG_EXPLORE_CITY_1013 self = (C3036_CG_EXPLORE_CITY_1013)checkSelf(l);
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
            C3036_CG_EXPLORE_CITY_1013 self = (C3036_CG_EXPLORE_CITY_1013)checkSelf(l);
            System.Int32 v;
            // Assigning id leaves cityId unchanged; the two fields are set independently.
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

    /// <summary>
    /// Registers the Lua name and properties for this message; the name string passed to
    /// getTypeTable is the one Lua code refers to.
    /// </summary>
    public static void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "C3036_CG_EXPLORE_CITY_1013");
        LuaObject.addMember(l, "cityId", get_cityId, set_cityId, true);
        // Both addMember calls must precede createTypeMetatable, which closes the table.
        LuaObject.addMember(l, "id", get_id, set_id, true);
        LuaObject.createTypeMetatable(l, constructor, typeof(C3036_CG_EXPLORE_CITY_1013), typeof(Net.Package.ProtocolBase));
    }
}

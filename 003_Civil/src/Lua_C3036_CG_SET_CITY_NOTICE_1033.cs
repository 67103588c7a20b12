/*
 * Makes the C3036_CG_SET_CITY_NOTICE_1033 message usable from Lua through SLua with an Int32
 * property cityId, a string property notice, and a constructor. The reg method adds both
 * properties to one type table, then finishes the metatable with ProtocolBase as the parent. Each
 * getter pushes one field and returns one; each setter reads stack index 2 into its field and
 * returns zero. Any C# exception in a callback becomes a Lua error carrying the exception text.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_C3036_CG_SET_CITY_NOTICE_1033 : LuaObject
{
    public Lua_C3036_CG_SET_CITY_NOTICE_1033()
    {
    }

    /// <summary>
    /// Creates a message with default field values and returns it to Lua as one stack value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            C3036_CG_SET_CITY_NOTICE_1033 o = new C3036_CG_SET_CITY_NOTICE_1033();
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
            C3036_CG_SET_CITY_NOTICE_1033 self = (C3036_CG_SET_CITY_NOTICE_1033)checkSelf(l);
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
            C3036_CG_SET_CITY_NOTICE_1033 self = (C3036_CG_SET_CITY_NOTICE_1033)checkSelf(l);
            System.Int32 v;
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

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_notice(IntPtr l)
    {
        try
        {
            C3036_CG_SET_CITY_NOTICE_1033 self = (C3036_CG_SET_CITY_NOTICE_1033)checkSelf(l);
            // notice goes to Lua as a string, unlike the integer fields in this file.
            LuaObject.pushValue(l, self.notice);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_notice(IntPtr l)
    {
        try
        {
            C3036_CG_SET_CITY_NOTICE_1033 self = (C3036_CG_SET_CITY_NOTICE_1033)checkSelf(l);
            System.String v;
            // The value at stack index 2 is read as a System.String instead of an Int32, so this
            // setter takes text for notice.
            checkType(l, 2, out v);
            self.notice = v;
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
        LuaObject.getTypeTable(l, "C3036_CG_SET_CITY_NOTICE_1033");
        LuaObject.addMember(l, "cityId", get_cityId, set_cityId, true);
        // notice is registered after cityId; both must be added before createTypeMetatable closes
        // the table.
        LuaObject.addMember(l, "notice", get_notice, set_notice, true);
        LuaObject.createTypeMetatable(l, constructor, typeof(C3036_CG_SET_CITY_NOTICE_1033), typeof(Net.Package.ProtocolBase));
    }
}

/*
 * Binds the C3036_CG_EXPLORE_1003 message for Lua through SLua, exposing one Int32 property, id,
 * and a constructor. The reg method adds the property between opening the type table and creating
 * its metatable.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_C3036_CG_EXPLORE_1003 : LuaObject
{
    public Lua_C3036_CG_EXPLORE_1003()
    {
    }

    /// <summary>
    /// Errors during creation are raised in Lua with the exception text; the return of zero after
    /// luaL_error only completes the method.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            C3036_CG_EXPLORE_1003 o = new C3036_CG_EXPLORE_1003();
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
            C3036_CG_EXPLORE_1003 self = (C3036_CG_EXPLORE_1003)checkSelf(l);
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
            C3036_CG_EXPLORE_1003 self = (C3036_CG_EXPLORE_1003)checkSelf(l);
            System.Int32 v;
            // Reads the value at stack index 2 as an Int32 before storing it in id.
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
        LuaObject.getTypeTable(l, "C3036_CG_EXPLORE_1003");
        // true marks id as an instance member of each message object.
        LuaObject.addMember(l, "id", get_id, set_id, true);
        LuaObject.createTypeMetatable(l, constructor, typeof(C3036_CG_EXPLORE_1003), typeof(Net.Package.ProtocolBase));
    }
}

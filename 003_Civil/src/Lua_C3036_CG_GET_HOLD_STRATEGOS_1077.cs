/*
 * Binds the C3036_CG_GET_HOLD_STRATEGOS_1077 message for Lua through SLua with one Int32 property,
 * strongholdId, and a constructor. The reg method adds that property to the type table before
 * finishing it with ProtocolBase as the parent type.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_C3036_CG_GET_HOLD_STRATEGOS_1077 : LuaObject
{
    public Lua_C3036_CG_GET_HOLD_STRATEGOS_1077()
    {
    }

    /// <summary>
    /// Returns one value, the new message, or turns a C# exception into a Lua error with its text.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            C3036_CG_GET_HOLD_STRATEGOS_1077 o = new C3036_CG_GET_HOLD_STRATEGOS_1077();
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
    public static int get_strongholdId(IntPtr l)
    {
        try
        {
            C3036_CG_GET_HOLD_STRATEGOS_1077 self = (C3036_CG_GET_HOLD_STRATEGOS_1077)checkSelf(l);
            LuaObject.pushValue(l, self.strongholdId);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_strongholdId(IntPtr l)
    {
        try
        {
            C3036_CG_GET_HOLD_STRATEGOS_1077 self = (C3036_CG_GET_HOLD_STRATEGOS_1077)checkSelf(l);
            System.Int32 v;
            // strongholdId is read from stack index 2 as an Int32, since index 1 holds the
            // message.
            checkType(l, 2, out v);
            self.strongholdId = v;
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
        LuaObject.getTypeTable(l, "C3036_CG_GET_HOLD_STRATEGOS_1077");
        // Must be called before createTypeMetatable, which finishes the table that getTypeTable
        // opened.
        LuaObject.addMember(l, "strongholdId", get_strongholdId, set_strongholdId, true);
        LuaObject.createTypeMetatable(l, constructor, typeof(C3036_CG_GET_HOLD_STRATEGOS_1077), typeof(Net.Package.ProtocolBase));
    }
}

/*
 * Exposes the C3036_CG_FIGHT_CONSUME_BUY_1043 message to Lua via SLua with one Int32 property,
 * buyNum, and a constructor. reg adds the property to the type table and then completes the
 * metatable, naming ProtocolBase as the parent.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_C3036_CG_FIGHT_CONSUME_BUY_1043 : LuaObject
{
    public Lua_C3036_CG_FIGHT_CONSUME_BUY_1043()
    {
    }

    /// <summary>
    /// Returns one value to Lua, a newly created message, or raises a Lua error carrying the
    /// exception text.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            C3036_CG_FIGHT_CONSUME_BUY_1043 o = new C3036_CG_FIGHT_CONSUME_BUY_1043();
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
    public static int get_buyNum(IntPtr l)
    {
        try
        {
            C3036_CG_FIGHT_CONSUME_BUY_1043 self = (C3036_CG_FIGHT_CONSUME_BUY_1043)checkSelf(l);
            LuaObject.pushValue(l, self.buyNum);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_buyNum(IntPtr l)
    {
        try
        {
            C3036_CG_FIGHT_CONSUME_BUY_1043 self = (C3036_CG_FIGHT_CONSUME_BUY_1043)checkSelf(l);
            System.Int32 v;
            // buyNum is taken from stack index 2 as an Int32, with index 1 being the message
            // itself.
            checkType(l, 2, out v);
            self.buyNum = v;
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
        LuaObject.getTypeTable(l, "C3036_CG_FIGHT_CONSUME_BUY_1043");
        // The final argument true attaches buyNum to instances, so Lua reads and writes it on each
        // message object.
        LuaObject.addMember(l, "buyNum", get_buyNum, set_buyNum, true);
        LuaObject.createTypeMetatable(l, constructor, typeof(C3036_CG_FIGHT_CONSUME_BUY_1043), typeof(Net.Package.ProtocolBase));
    }
}

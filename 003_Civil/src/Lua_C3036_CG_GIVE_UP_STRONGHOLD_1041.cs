/*
 * Exposes the C3036_CG_GIVE_UP_STRONGHOLD_1041 message to Lua through SLua with one Int32
 * property, strongholdId, and a constructor. reg fills the type table with that property, then
 * creates the metatable with ProtocolBase as the parent.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_C3036_CG_GIVE_UP_STRONGHOLD_1041 : LuaObject
{
    public Lua_C3036_CG_GIVE_UP_STRONGHOLD_1041()
    {
    }

    /// <summary>
    /// Pushes a new message with default values onto the Lua stack as the single return value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            C3036_CG_GIVE_UP_STRONGHOLD_1041 o = new C3036_CG_GIVE_UP_STRONGHOLD_1041();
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
            C3036_CG_GIVE_UP_STRONGHOLD_1041 self = (C3036_CG_GIVE_UP_STRONGHOLD_1041)checkSelf(l);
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
            C3036_CG_GIVE_UP_STRONGHOLD_1041 self = (C3036_CG_GIVE_UP_STRONGHOLD_1041)checkSelf(l);
            System.Int32 v;
            // Stack index 2 carries the new strongholdId, converted to Int32; the setter returns
            // zero values.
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
        LuaObject.getTypeTable(l, "C3036_CG_GIVE_UP_STRONGHOLD_1041");
        // Registers strongholdId as an instance property under that exact Lua name.
        LuaObject.addMember(l, "strongholdId", get_strongholdId, set_strongholdId, true);
        LuaObject.createTypeMetatable(l, constructor, typeof(C3036_CG_GIVE_UP_STRONGHOLD_1041), typeof(Net.Package.ProtocolBase));
    }
}

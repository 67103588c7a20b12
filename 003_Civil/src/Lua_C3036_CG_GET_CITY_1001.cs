/*
 * Registers the C3036_CG_GET_CITY_1001 message with Lua through SLua with only a constructor and
 * no properties of its own.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_C3036_CG_GET_CITY_1001 : LuaObject
{
    public Lua_C3036_CG_GET_CITY_1001()
    {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            C3036_CG_GET_CITY_1001 o = new C3036_CG_GET_CITY_1001();
            LuaObject.pushValue(l, o);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "C3036_CG_GET_CITY_1001");
        // With no addMember calls, the metatable holds just the constructor and the ProtocolBase
        // parent link.
        LuaObject.createTypeMetatable(l, constructor, typeof(C3036_CG_GET_CITY_1001), typeof(Net.Package.ProtocolBase));
    }
}

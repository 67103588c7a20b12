/*
 * Lets Lua create C2078_CG_GET_GANG_BOSS_INFO_1001 objects and nothing more: reg adds no members
 * of its own, so any other lookup on the object goes through the ProtocolBase parent.
 */
using LuaInterface;
using Net.Package;
using SLua;
using System;

public class Lua_C2078_CG_GET_GANG_BOSS_INFO_1001 : LuaObject
{
    public Lua_C2078_CG_GET_GANG_BOSS_INFO_1001()
    {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        int result;
        try
        {
            C2078_CG_GET_GANG_BOSS_INFO_1001 o = new C2078_CG_GET_GANG_BOSS_INFO_1001();
            pushValue(l, o);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// With no addMember calls, getTypeTable is followed directly by createTypeMetatable.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "C2078_CG_GET_GANG_BOSS_INFO_1001");
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof(C2078_CG_GET_GANG_BOSS_INFO_1001), typeof(ProtocolBase));
    }
}

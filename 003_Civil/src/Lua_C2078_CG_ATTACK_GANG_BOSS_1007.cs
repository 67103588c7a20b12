/*
 * Lets Lua build and fill a C2078_CG_ATTACK_GANG_BOSS_1007 packet through SLua. Scripts create it
 * with the constructor callback and set or read its bossId through a get/set pair that reaches the
 * object via checkSelf. Unlike the GC bindings above, no CmdKey member is registered here.
 */
using LuaInterface;
using Net.Package;
using SLua;
using System;

public class Lua_C2078_CG_ATTACK_GANG_BOSS_1007 : LuaObject
{
    public Lua_C2078_CG_ATTACK_GANG_BOSS_1007()
    {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        int result;
        try
        {
            C2078_CG_ATTACK_GANG_BOSS_1007 o = new C2078_CG_ATTACK_GANG_BOSS_1007();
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

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_bossId(IntPtr l)
    {
        int result;
        try
        {
            C2078_CG_ATTACK_GANG_BOSS_1007 self = (C2078_CG_ATTACK_GANG_BOSS_1007)LuaObject.checkSelf(l);
            pushValue(l, self.bossId);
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
    /// Reads argument 2 as an int and stores it as the boss id; a non-number argument fails in
    /// checkType and becomes a Lua error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_bossId(IntPtr l)
    {
        int result;
        try
        {
            C2078_CG_ATTACK_GANG_BOSS_1007 self = (C2078_CG_ATTACK_GANG_BOSS_1007)LuaObject.checkSelf(l);
            int bossId;
            checkType(l, 2, out bossId);
            self.bossId = bossId;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Only bossId is added before createTypeMetatable, so lookups for anything else go to the
    /// ProtocolBase parent.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "C2078_CG_ATTACK_GANG_BOSS_1007");
        addMember(l, "bossId", new LuaCSFunction(get_bossId), new LuaCSFunction(set_bossId), true);
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof(C2078_CG_ATTACK_GANG_BOSS_1007), typeof(ProtocolBase));
    }
}

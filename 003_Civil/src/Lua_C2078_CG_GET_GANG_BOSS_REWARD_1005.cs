/*
 * Makes C2078_CG_GET_GANG_BOSS_REWARD_1005 creatable from Lua through SLua, with one read/write
 * int field, bossId. Getter and setter both locate the object at stack index 1 through checkSelf;
 * the setter takes its value from index 2. reg registers these into a Lua type whose parent is
 * ProtocolBase.
 */
using LuaInterface;
using Net.Package;
using SLua;
using System;

public class Lua_C2078_CG_GET_GANG_BOSS_REWARD_1005 : LuaObject
{
    public Lua_C2078_CG_GET_GANG_BOSS_REWARD_1005()
    {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        int result;
        try
        {
            C2078_CG_GET_GANG_BOSS_REWARD_1005 o = new C2078_CG_GET_GANG_BOSS_REWARD_1005();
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
    /// Pushes the stored id. Lua receives it as a number and returns one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_bossId(IntPtr l)
    {
        int result;
        try
        {
            C2078_CG_GET_GANG_BOSS_REWARD_1005 self = (C2078_CG_GET_GANG_BOSS_REWARD_1005)LuaObject.checkSelf(l);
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
    /// Overwrites bossId with the int from argument 2 and returns 0, as setters push nothing;
    /// failures in checkSelf or checkType become Lua errors.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_bossId(IntPtr l)
    {
        int result;
        try
        {
            C2078_CG_GET_GANG_BOSS_REWARD_1005 self = (C2078_CG_GET_GANG_BOSS_REWARD_1005)LuaObject.checkSelf(l);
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
    /// bossId uses the true flag, marking it as a per-object member, and must be added before
    /// createTypeMetatable finishes the type.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "C2078_CG_GET_GANG_BOSS_REWARD_1005");
        addMember(l, "bossId", new LuaCSFunction(get_bossId), new LuaCSFunction(set_bossId), true);
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof(C2078_CG_GET_GANG_BOSS_REWARD_1005), typeof(ProtocolBase));
    }
}

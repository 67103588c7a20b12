/*
 * Exposes the C2078_GC_ATTACK_GANG_BOSS packet to Lua through SLua. It offers a constructor, a
 * constant CmdKey, and a status field as a short with a getter and setter. As in the other
 * bindings, each callback returns how many values it pushed, and any exception is turned into a
 * Lua error with its text.
 */
using LuaInterface;
using Net.Package;
using SLua;
using System;

public class Lua_C2078_GC_ATTACK_GANG_BOSS : LuaObject
{
    public Lua_C2078_GC_ATTACK_GANG_BOSS()
    {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        int result;
        try
        {
            C2078_GC_ATTACK_GANG_BOSS o = new C2078_GC_ATTACK_GANG_BOSS();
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
    /// Pushes a constant with no object lookup, so the key is identical for every instance and
    /// cannot be assigned from Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_CmdKey(IntPtr l)
    {
        int result;
        try
        {
            pushValue(l, 20781008);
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
    public static int get_status(IntPtr l)
    {
        int result;
        try
        {
            C2078_GC_ATTACK_GANG_BOSS self = (C2078_GC_ATTACK_GANG_BOSS)LuaObject.checkSelf(l);
            pushValue(l, self.status);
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
    /// Reads argument 2 into a short before storing it, so the Lua value goes through the short
    /// conversion of checkType rather than an int one.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_status(IntPtr l)
    {
        int result;
        try
        {
            C2078_GC_ATTACK_GANG_BOSS self = (C2078_GC_ATTACK_GANG_BOSS)LuaObject.checkSelf(l);
            short status;
            checkType(l, 2, out status);
            self.status = status;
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
    /// Registers CmdKey without a setter and with the false flag, then status as an instance
    /// getter/setter pair; createTypeMetatable closes the type with ProtocolBase as parent.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "C2078_GC_ATTACK_GANG_BOSS");
        addMember(l, "CmdKey", new LuaCSFunction(get_CmdKey), null, false);
        addMember(l, "status", new LuaCSFunction(get_status), new LuaCSFunction(set_status), true);
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof(C2078_GC_ATTACK_GANG_BOSS), typeof(ProtocolBase));
    }
}

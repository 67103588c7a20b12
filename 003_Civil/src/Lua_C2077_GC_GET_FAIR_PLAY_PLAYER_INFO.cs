/*
 * Exposes C2077_GC_GET_FAIR_PLAY_PLAYER_INFO packet objects to Lua through SLua: reg builds the
 * Lua type, and each static function is a callback Lua runs when a script constructs the object or
 * reads or writes a member. Every callback returns the number of values it left on the Lua stack.
 * A managed exception is caught and turned into a Lua error carrying its text, so it never escapes
 * the callback.
 */
using LuaInterface;
using Net.Package;
using SLua;
using System;

public class Lua_C2077_GC_GET_FAIR_PLAY_PLAYER_INFO : LuaObject
{
    public Lua_C2077_GC_GET_FAIR_PLAY_PLAYER_INFO()
    {
    }

    /// <summary>
    /// Ignores any arguments from Lua, builds the packet with its parameterless constructor and
    /// leaves it as the single return value, hence the 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_GET_FAIR_PLAY_PLAYER_INFO o = new C2077_GC_GET_FAIR_PLAY_PLAYER_INFO();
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
    /// Pushes a fixed constant and never reads an object, so every instance reports the same key.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_CmdKey(IntPtr l)
    {
        int result;
        try
        {
            pushValue(l, 20771012);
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
            C2077_GC_GET_FAIR_PLAY_PLAYER_INFO self = (C2077_GC_GET_FAIR_PLAY_PLAYER_INFO)LuaObject.checkSelf(l);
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
    /// Lua calls a setter with the object at stack index 1, read by checkSelf, and the new value at
    /// index 2; it returns 0 because it pushes no result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_status(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_GET_FAIR_PLAY_PLAYER_INFO self = (C2077_GC_GET_FAIR_PLAY_PLAYER_INFO)LuaObject.checkSelf(l);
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

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_fairPlayPlayerList(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_GET_FAIR_PLAY_PLAYER_INFO self = (C2077_GC_GET_FAIR_PLAY_PLAYER_INFO)LuaObject.checkSelf(l);
            pushValue(l, self.fairPlayPlayerList);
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
    /// The listFairPlayPlayer array read from argument 2 replaces the field as a whole; existing
    /// elements are not merged or edited.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_fairPlayPlayerList(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_GET_FAIR_PLAY_PLAYER_INFO self = (C2077_GC_GET_FAIR_PLAY_PLAYER_INFO)LuaObject.checkSelf(l);
            listFairPlayPlayer[] fairPlayPlayerList;
            checkType(l, 2, out fairPlayPlayerList);
            self.fairPlayPlayerList = fairPlayPlayerList;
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
    /// Needs to run once per Lua state before scripts use the type: addMember fills the table
    /// opened by getTypeTable, and createTypeMetatable then completes it with the constructor and
    /// ProtocolBase as parent.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "C2077_GC_GET_FAIR_PLAY_PLAYER_INFO");
        // CmdKey gets no setter and the false flag where instance fields use true, matching a
        // getter that never touches self.
        addMember(l, "CmdKey", new LuaCSFunction(get_CmdKey), null, false);
        addMember(l, "status", new LuaCSFunction(get_status), new LuaCSFunction(set_status), true);
        addMember(l, "fairPlayPlayerList", new LuaCSFunction(get_fairPlayPlayerList), new LuaCSFunction(set_fairPlayPlayerList), true);
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof(C2077_GC_GET_FAIR_PLAY_PLAYER_INFO), typeof(ProtocolBase));
    }
}

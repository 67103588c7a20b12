/*
 * Binds C2077_GC_GET_PVP_OPEN_INFO to Lua through SLua in the same shape as the fair-play info
 * binding. Lua gets a constructor callback, a read-only CmdKey, and get/set pairs for status and
 * pvpList that reach the real object through checkSelf. reg wires these into a Lua type whose
 * parent is ProtocolBase, so lookups not found here fall through to that parent.
 */
using LuaInterface;
using Net.Package;
using SLua;
using System;

public class Lua_C2077_GC_GET_PVP_OPEN_INFO : LuaObject
{
    public Lua_C2077_GC_GET_PVP_OPEN_INFO()
    {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_GET_PVP_OPEN_INFO o = new C2077_GC_GET_PVP_OPEN_INFO();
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
    public static int get_CmdKey(IntPtr l)
    {
        int result;
        try
        {
            // A literal, not a field, so it cannot differ between instances; it is a different
            // value from the fair-play info key, so each packet type reports its own.
            pushValue(l, 20771002);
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
            // checkSelf takes stack index 1 and the cast assumes it is this packet type; any other
            // object throws InvalidCastException, which the catch reports to Lua.
            C2077_GC_GET_PVP_OPEN_INFO self = (C2077_GC_GET_PVP_OPEN_INFO)LuaObject.checkSelf(l);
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

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_status(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_GET_PVP_OPEN_INFO self = (C2077_GC_GET_PVP_OPEN_INFO)LuaObject.checkSelf(l);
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
    public static int get_pvpList(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_GET_PVP_OPEN_INFO self = (C2077_GC_GET_PVP_OPEN_INFO)LuaObject.checkSelf(l);
            pushValue(l, self.pvpList);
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
    public static int set_pvpList(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_GET_PVP_OPEN_INFO self = (C2077_GC_GET_PVP_OPEN_INFO)LuaObject.checkSelf(l);
            // The whole listPvp array read from argument 2 becomes the field's new value,
            // replacing the previous array.
            listPvp[] pvpList;
            checkType(l, 2, out pvpList);
            self.pvpList = pvpList;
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
    /// Order matters: members must be added after getTypeTable opens the table and before
    /// createTypeMetatable finishes the type.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "C2077_GC_GET_PVP_OPEN_INFO");
        addMember(l, "CmdKey", new LuaCSFunction(get_CmdKey), null, false);
        addMember(l, "status", new LuaCSFunction(get_status), new LuaCSFunction(set_status), true);
        addMember(l, "pvpList", new LuaCSFunction(get_pvpList), new LuaCSFunction(set_pvpList), true);
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof(C2077_GC_GET_PVP_OPEN_INFO), typeof(ProtocolBase));
    }
}

/*
 * Exposes the listWarGodLog packet class to Lua through SLua. reg builds a Lua type table named
 * listWarGodLog, attaches a getter and a setter for each of its six fields, and finishes with a
 * metatable that carries the constructor and records ProtocolBase as the base type. Each callback
 * receives the Lua state pointer, reads its arguments off the Lua stack, and returns how many
 * values it pushed back. The getters and setters work on the instance at stack slot 1, so they
 * need a listWarGodLog that was either created by the constructor or handed to Lua from C#.
 */
using Net.Package;
using System;
using SLua;
using Object = UnityEngine.Object;
public class Lua_listWarGodLog : LuaObject
{
    public Lua_listWarGodLog()
    {
    }

    /// <summary>
    /// The attribute marks this static method as a native callback, which ahead-of-time compiled
    /// builds need before Lua can call into it; every callback below carries it for the same
    /// reason.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            // Builds a fresh listWarGodLog with default field values; nothing on the Lua stack
            // affects it.
            listWarGodLog o = new listWarGodLog();
            // The cast to object selects the general object overload of pushValue for the new
            // instance.
            pushValue(l, (object)o);
            // One value, the new object, is left on the Lua stack for the caller.
            return 1;
        }
        catch (System.Exception e)
        {
            // Any exception, including a failed cast or a failed argument read, becomes a Lua
            // error that carries the full exception text, so the script sees the failure.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            // Zero results; this return only satisfies the C# signature.
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_id(System.IntPtr l)
    {
        try
        {
            // checkSelf reads the object at stack slot 1, which holds the receiver of a field
            // access such as log.id. The cast throws if that object is not a listWarGodLog, and
            // the catch reports it.
            listWarGodLog self = (listWarGodLog)checkSelf(l);
            pushValue(l, self.id);
            // Returns 1 because exactly one value, the field, was pushed.
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_id(System.IntPtr l)
    {
        try
        {
            listWarGodLog self = (listWarGodLog)checkSelf(l);
            int v;
            // The new value sits at slot 2, after the receiver; checkType reads it as an int, and
            // if it throws, the catch reports the error.
            checkType(l, 2, out v);
            self.id = v;
            // A setter pushes nothing, so it reports zero results.
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_logTime(System.IntPtr l)
    {
        try
        {
            listWarGodLog self = (listWarGodLog)checkSelf(l);
            pushValue(l, self.logTime);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_logTime(System.IntPtr l)
    {
        try
        {
            listWarGodLog self = (listWarGodLog)checkSelf(l);
            long v;
            // logTime is a 64-bit field, so the value is read as a long; the same holds for
            // playerId and logEndTime below.
            checkType(l, 2, out v);
            self.logTime = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_playerId(System.IntPtr l)
    {
        try
        {
            listWarGodLog self = (listWarGodLog)checkSelf(l);
            pushValue(l, self.playerId);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_playerId(System.IntPtr l)
    {
        try
        {
            listWarGodLog self = (listWarGodLog)checkSelf(l);
            long v;
            checkType(l, 2, out v);
            self.playerId = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_logEndTime(System.IntPtr l)
    {
        try
        {
            listWarGodLog self = (listWarGodLog)checkSelf(l);
            pushValue(l, self.logEndTime);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_logEndTime(System.IntPtr l)
    {
        try
        {
            listWarGodLog self = (listWarGodLog)checkSelf(l);
            long v;
            checkType(l, 2, out v);
            self.logEndTime = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_logType(System.IntPtr l)
    {
        try
        {
            listWarGodLog self = (listWarGodLog)checkSelf(l);
            pushValue(l, self.logType);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_logType(System.IntPtr l)
    {
        try
        {
            listWarGodLog self = (listWarGodLog)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.logType = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_textParamsMap(System.IntPtr l)
    {
        try
        {
            listWarGodLog self = (listWarGodLog)checkSelf(l);
            // The cast to object[] is a reference conversion of the mapTextParams array, not a
            // copy, so pushValue receives the array stored on the object; a null field stays null.
            pushValue(l, (object[])self.textParamsMap);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_textParamsMap(System.IntPtr l)
    {
        try
        {
            listWarGodLog self = (listWarGodLog)checkSelf(l);
            mapTextParams[] v;
            // Reads a whole mapTextParams array from slot 2. The assignment then replaces the
            // field's array rather than changing its elements.
            checkType(l, 2, out v);
            self.textParamsMap = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(System.IntPtr l)
    {
        // Opens the Lua table under the name scripts use. The addMember calls below fill it and
        // must come before createTypeMetatable.
        getTypeTable(l, "listWarGodLog");
        // Each entry pairs a Lua field name with its getter and setter, so reading log.id runs
        // get_id and assigning to it runs set_id.
        addMember(l, "id", get_id, set_id, true);
        addMember(l, "logTime", get_logTime, set_logTime, true);
        addMember(l, "playerId", get_playerId, set_playerId, true);
        addMember(l, "logEndTime", get_logEndTime, set_logEndTime, true);
        addMember(l, "logType", get_logType, set_logType, true);
        addMember(l, "textParamsMap", get_textParamsMap, set_textParamsMap, true);
        // Turns the table into the type's metatable, sets constructor as the function Lua runs to
        // create a listWarGodLog, and records ProtocolBase as its base type.
        createTypeMetatable(l, constructor, typeof(listWarGodLog), typeof(ProtocolBase));
    }
}

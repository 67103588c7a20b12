/*
 * Makes the map class usable from Lua as a pair of string fields, key and value, each with its own
 * getter and setter, plus a constructor. reg opens the map table, adds both members and closes it
 * with ProtocolBase as the base type. The callbacks only work on a map instance passed as the
 * first stack argument.
 */
using Net.Package;
using System;
using SLua;
using Object = UnityEngine.Object;
public class Lua_map : LuaObject
{
    public Lua_map()
    {
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            // Starts with default field values, so key and value hold the class defaults until a
            // setter runs.
            map o = new map();
            pushValue(l, (object)o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_key(System.IntPtr l)
    {
        try
        {
            map self = (map)checkSelf(l);
            // The string key is pushed as the single result.
            pushValue(l, self.key);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_key(System.IntPtr l)
    {
        try
        {
            map self = (map)checkSelf(l);
            string v;
            // Both setters read slot 2 as a string. If checkType throws, the error reaches Lua
            // through the catch.
            checkType(l, 2, out v);
            self.key = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_value(System.IntPtr l)
    {
        try
        {
            map self = (map)checkSelf(l);
            // Follows the same pattern as key: one string result.
            pushValue(l, self.value);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_value(System.IntPtr l)
    {
        try
        {
            map self = (map)checkSelf(l);
            string v;
            checkType(l, 2, out v);
            self.value = v;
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
        getTypeTable(l, "map");
        addMember(l, "key", get_key, set_key, true);
        addMember(l, "value", get_value, set_value, true);
        // Closes registration after key and value are in the table.
        createTypeMetatable(l, constructor, typeof(map), typeof(ProtocolBase));
    }
}

/*
 * Registers listWealthGodLog with Lua so scripts can create it and read or write its templateId
 * and textParamsMap fields. Each access goes through a get_ or set_ callback that finds the
 * instance at stack slot 1. reg must run against the Lua state before scripts use the name, and it
 * records ProtocolBase as the base type.
 */
using Net.Package;
using System;
using SLua;
using Object = UnityEngine.Object;
public class Lua_listWealthGodLog : LuaObject
{
    public Lua_listWealthGodLog()
    {
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            // Built with default values; scripts fill in fields after creation through the
            // setters.
            listWealthGodLog o = new listWealthGodLog();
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
    public static int get_templateId(System.IntPtr l)
    {
        try
        {
            listWealthGodLog self = (listWealthGodLog)checkSelf(l);
            // templateId is an int and is pushed as the single result.
            pushValue(l, self.templateId);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_templateId(System.IntPtr l)
    {
        try
        {
            listWealthGodLog self = (listWealthGodLog)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.templateId = v;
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
            listWealthGodLog self = (listWealthGodLog)checkSelf(l);
            // Casting the mapTextParams array to object[] keeps the same array reference for
            // pushValue.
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
            listWealthGodLog self = (listWealthGodLog)checkSelf(l);
            mapTextParams[] v;
            // If slot 2 cannot be read as a mapTextParams array, checkType throws and the catch
            // raises a Lua error; otherwise the field takes the new array as a whole.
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
        getTypeTable(l, "listWealthGodLog");
        addMember(l, "templateId", get_templateId, set_templateId, true);
        addMember(l, "textParamsMap", get_textParamsMap, set_textParamsMap, true);
        // Closes the table opened by getTypeTable, so it runs after both addMember calls.
        createTypeMetatable(l, constructor, typeof(listWealthGodLog), typeof(ProtocolBase));
    }
}

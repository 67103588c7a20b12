/*
 * Exposes mapServerTaskType to Lua: a constructor, an int serverTaskType field and a taskList
 * field holding a listTasks array. The callbacks read the instance from stack slot 1 and move at
 * most one value through the Lua stack. reg registers both fields on the mapServerTaskType table
 * with ProtocolBase as the base type.
 */
using Net.Package;
using System;
using SLua;
using Object = UnityEngine.Object;
public class Lua_mapServerTaskType : LuaObject
{
    public Lua_mapServerTaskType()
    {
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            // Creates a fresh instance; taskList holds the class default until it is set.
            mapServerTaskType o = new mapServerTaskType();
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
    public static int get_serverTaskType(System.IntPtr l)
    {
        try
        {
            mapServerTaskType self = (mapServerTaskType)checkSelf(l);
            pushValue(l, self.serverTaskType);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_serverTaskType(System.IntPtr l)
    {
        try
        {
            mapServerTaskType self = (mapServerTaskType)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.serverTaskType = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_taskList(System.IntPtr l)
    {
        try
        {
            mapServerTaskType self = (mapServerTaskType)checkSelf(l);
            // The listTasks array is passed as object[] by reference conversion, so no new array
            // is made here.
            pushValue(l, (object[])self.taskList);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_taskList(System.IntPtr l)
    {
        try
        {
            mapServerTaskType self = (mapServerTaskType)checkSelf(l);
            listTasks[] v;
            // Reads the whole listTasks array from slot 2 and swaps it in for the field. If
            // checkType throws, the field is left untouched.
            checkType(l, 2, out v);
            self.taskList = v;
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
        getTypeTable(l, "mapServerTaskType");
        addMember(l, "serverTaskType", get_serverTaskType, set_serverTaskType, true);
        addMember(l, "taskList", get_taskList, set_taskList, true);
        // The last step of reg, after both members are registered.
        createTypeMetatable(l, constructor, typeof(mapServerTaskType), typeof(ProtocolBase));
    }
}

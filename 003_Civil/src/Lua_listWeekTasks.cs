/*
 * Gives Lua scripts access to listWeekTasks objects: a constructor, and a getter and a setter each
 * for taskId, state and targetsList, all wired into one type table by reg. Every callback pulls
 * the instance from stack slot 1 with checkSelf and exchanges at most one value through the Lua
 * stack. Any exception is converted into a Lua error. The type is registered with ProtocolBase as
 * its base type.
 */
using Net.Package;
using System;
using SLua;
using Object = UnityEngine.Object;
public class Lua_listWeekTasks : LuaObject
{
    public Lua_listWeekTasks()
    {
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            // Creates a new instance with default fields and hands it to Lua as the single result.
            listWeekTasks o = new listWeekTasks();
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
    public static int get_taskId(System.IntPtr l)
    {
        try
        {
            listWeekTasks self = (listWeekTasks)checkSelf(l);
            // The int taskId is the only value pushed, hence the return of 1.
            pushValue(l, self.taskId);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_taskId(System.IntPtr l)
    {
        try
        {
            listWeekTasks self = (listWeekTasks)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.taskId = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_state(System.IntPtr l)
    {
        try
        {
            listWeekTasks self = (listWeekTasks)checkSelf(l);
            pushValue(l, self.state);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_state(System.IntPtr l)
    {
        try
        {
            listWeekTasks self = (listWeekTasks)checkSelf(l);
            byte v;
            // state is a byte field, so checkType reads slot 2 as a byte; if that read throws, the
            // catch turns it into a Lua error.
            checkType(l, 2, out v);
            self.state = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_targetsList(System.IntPtr l)
    {
        try
        {
            listWeekTasks self = (listWeekTasks)checkSelf(l);
            // The listTargets array goes out as object[] through a reference conversion, so
            // pushValue gets the same array the object holds.
            pushValue(l, (object[])self.targetsList);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_targetsList(System.IntPtr l)
    {
        try
        {
            listWeekTasks self = (listWeekTasks)checkSelf(l);
            listTargets[] v;
            // The whole listTargets array from slot 2 replaces the current one; its elements are
            // not merged with the old ones.
            checkType(l, 2, out v);
            self.targetsList = v;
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
        // Opens the table named listWeekTasks. The three addMember calls must follow it and come
        // before createTypeMetatable.
        getTypeTable(l, "listWeekTasks");
        addMember(l, "taskId", get_taskId, set_taskId, true);
        addMember(l, "state", get_state, set_state, true);
        addMember(l, "targetsList", get_targetsList, set_targetsList, true);
        // Finishes registration and ties the constructor and the ProtocolBase base type to the
        // table.
        createTypeMetatable(l, constructor, typeof(listWeekTasks), typeof(ProtocolBase));
    }
}

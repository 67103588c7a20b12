/*
 * Binds listWood to Lua with a constructor and one read-write field, id. reg opens the listWood
 * table, adds the id getter and setter, then completes it with ProtocolBase as the base type.
 */
using Net.Package;
using System;
using SLua;
using Object = UnityEngine.Object;
public class Lua_listWood : LuaObject
{
    public Lua_listWood()
    {
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            listWood o = new listWood();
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
    public static int get_id(System.IntPtr l)
    {
        try
        {
            // The object at slot 1 must be a listWood, or the cast throws and the catch raises a
            // Lua error.
            listWood self = (listWood)checkSelf(l);
            pushValue(l, self.id);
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
            listWood self = (listWood)checkSelf(l);
            int v;
            // Slot 2 holds the assigned value and must be readable as an int.
            checkType(l, 2, out v);
            self.id = v;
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
        getTypeTable(l, "listWood");
        addMember(l, "id", get_id, set_id, true);
        // Runs last, after id has been added to the table.
        createTypeMetatable(l, constructor, typeof(listWood), typeof(ProtocolBase));
    }
}

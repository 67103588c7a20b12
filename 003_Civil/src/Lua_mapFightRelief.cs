/*
 * Binds mapFightRelief to Lua with a constructor and one int field, generalModelId. The field is
 * read and written through get_ and set_ callbacks on the instance at stack slot 1, and reg builds
 * the table with ProtocolBase as its base type.
 */
using Net.Package;
using System;
using SLua;
using Object = UnityEngine.Object;
public class Lua_mapFightRelief : LuaObject
{
    public Lua_mapFightRelief()
    {
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            mapFightRelief o = new mapFightRelief();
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
    public static int get_generalModelId(System.IntPtr l)
    {
        try
        {
            mapFightRelief self = (mapFightRelief)checkSelf(l);
            // Pushes the int as the one return value.
            pushValue(l, self.generalModelId);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_generalModelId(System.IntPtr l)
    {
        try
        {
            mapFightRelief self = (mapFightRelief)checkSelf(l);
            int v;
            // If slot 2 cannot be read as an int, the exception skips the assignment and surfaces
            // in Lua.
            checkType(l, 2, out v);
            self.generalModelId = v;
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
        getTypeTable(l, "mapFightRelief");
        addMember(l, "generalModelId", get_generalModelId, set_generalModelId, true);
        // Called after the single addMember, so the table is complete when it is sealed.
        createTypeMetatable(l, constructor, typeof(mapFightRelief), typeof(ProtocolBase));
    }
}

/*
 * Exposes the C3036_CG_CITY_USE_VITALITY_1045 message to Lua through SLua with a single Int32
 * property, cardId, plus a constructor. The reg method opens the type table, adds the property and
 * then finishes the metatable with ProtocolBase as the parent.
 */
using System;
using UnityEngine;
using LuaInterface;
using SLua;

public class Lua_C3036_CG_CITY_USE_VITALITY_1045 : LuaObject
{
    public Lua_C3036_CG_CITY_USE_VITALITY_1045()
    {
    }

    /// <summary>
    /// Creates a message with default field values and pushes it, returning one value to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            C3036_CG_CITY_USE_VITALITY_1045 o = new C3036_CG_CITY_USE_VITALITY_1045();
            LuaObject.pushValue(l, o);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_cardId(IntPtr l)
    {
        try
        {
            C3036_CG_CITY_USE_VITALITY_1045 self = (C3036_CG_CITY_USE_VITALITY_1045)checkSelf(l);
            LuaObject.pushValue(l, self.cardId);
            return 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_cardId(IntPtr l)
    {
        try
        {
            C3036_CG_CITY_USE_VITALITY_1045 self = (C3036_CG_CITY_USE_VITALITY_1045)checkSelf(l);
            System.Int32 v;
            // The value to assign sits at stack index 2, after the object at index 1.
            checkType(l, 2, out v);
            self.cardId = v;
            return 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    public static void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "C3036_CG_CITY_USE_VITALITY_1045");
        // Getter and setter are joined under one Lua name, so reading and assigning cardId both go
        // through this class.
        LuaObject.addMember(l, "cardId", get_cardId, set_cardId, true);
        LuaObject.createTypeMetatable(l, constructor, typeof(C3036_CG_CITY_USE_VITALITY_1045), typeof(Net.Package.ProtocolBase));
    }
}

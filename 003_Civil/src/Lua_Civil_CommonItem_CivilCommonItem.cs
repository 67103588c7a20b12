/*
 * Gives Lua scripts access to the static helpers of Civil.CommonItem.CivilCommonItem. These
 * helpers build or add a GameObject from numbers, or from an existing GameObject and a Vector3,
 * and set values on UISprite objects from an integer. Because the helpers are static, arguments
 * are read from slot 1 onward and no receiver object is checked. reg attaches the functions under
 * the full namespace name together with a default constructor.
 */
using System;
using SLua;
using Civil.CommonItem;
using LuaInterface;

public class Lua_Civil_CommonItem_CivilCommonItem : LuaObject {
    public Lua_Civil_CommonItem_CivilCommonItem() {}

    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            CivilCommonItem o = new CivilCommonItem();
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// The _s suffix tells SLua to register this as a static function; Lua calls it with three
    /// numbers and gets back the GameObject that the C# method returns, as one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int CreateCommonItem_s(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l,1,out a1);
            System.Int32 a2;
            checkType(l,2,out a2);
            System.Int32 a3;
            checkType(l,3,out a3);
            UnityEngine.GameObject o = CivilCommonItem.CreateCommonItem(a1,a2,a3);
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int AddCommonItem_s(IntPtr l) {
        try {
            UnityEngine.GameObject a1;
            checkType(l,1,out a1);
            UnityEngine.Vector3 a2;
            // The Vector3 comes from slot 2, right after the GameObject, so the argument order in
            // Lua must match the C# signature.
            checkType(l,2,out a2);
            UnityEngine.GameObject o = CivilCommonItem.AddCommonItem(a1,a2);
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetMatrixStoneIcon_s(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l,1,out a1);
            UISprite a2;
            checkType(l,2,out a2);
            UISprite a3;
            checkType(l,3,out a3);
            // Returns 0 because this helper only acts on the two sprites passed in and has no
            // result for Lua.
            CivilCommonItem.SetMatrixStoneIcon(a1,a2,a3);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int SetCardStarts_s(IntPtr l) {
        try {
            UISprite[] a1;
            // Slot 1 must hold a value SLua can convert to a UISprite array; the integer in slot 2
            // is passed to SetCardStarts unchanged.
            checkType(l,1,out a1);
            System.Int32 a2;
            checkType(l,2,out a2);
            CivilCommonItem.SetCardStarts(a1,a2);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    static public void reg(IntPtr l) {
        getTypeTable(l,"Civil.CommonItem.CivilCommonItem");
        addMember(l,CreateCommonItem_s);
        addMember(l,AddCommonItem_s);
        addMember(l,SetMatrixStoneIcon_s);
        addMember(l,SetCardStarts_s);
        // No base type is passed, so this metatable is not chained to any other binding.
        createTypeMetatable(l,constructor, typeof(CivilCommonItem));
    }
}

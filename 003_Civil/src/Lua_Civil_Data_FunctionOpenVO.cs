/*
 * Makes Civil.Data.FunctionOpenVO usable from Lua: scripts can construct it, call its query, setup
 * and dispose methods, and access its fields. The two query methods take an EFunctions value,
 * which Lua passes as the integer from the Civil.Data.EFunctions table, and push back one result.
 * The two list fields, the id, the type and the info text can be read and assigned. The condition
 * fields and Open are registered without setters, so Lua can only read them. reg chains the type
 * to the IDispose binding so inherited members resolve too.
 */
using System;
using System.Collections.Generic;
using SLua;
using Civil.Data;
using LuaInterface;

public class Lua_Civil_Data_FunctionOpenVO : LuaObject {
    public Lua_Civil_Data_FunctionOpenVO() {}

    
    /// <summary>
    /// Takes no Lua arguments, creates a default instance and returns it as the one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            FunctionOpenVO o = new FunctionOpenVO();
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetState(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            EFunctions a1;
            // checkEnum reads slot 2 as an integer and converts it to EFunctions, so Lua passes a
            // number such as Civil.Data.EFunctions.Card rather than a name string.
            checkEnum(l,2,out a1);
            var ret = self.GetState(a1);
            pushValue(l,ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int NotOpenTips(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            EFunctions a1;
            checkEnum(l,2,out a1);
            // Uses the same argument handling as GetState; whatever NotOpenTips returns is pushed
            // back as a single result.
            var ret = self.NotOpenTips(a1);
            pushValue(l,ret);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Initialize(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            // Initialize and ParseXml take nothing beyond the receiver and give nothing back, so
            // both return 0; any exception they throw reaches Lua as an error.
            self.Initialize();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int ParseXml(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            self.ParseXml();
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Dispose(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            System.Boolean a1;
            // The Boolean in slot 2 is passed straight to Dispose(bool) as its only argument.
            checkType(l,2,out a1);
            self.Dispose(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Functions(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            pushValue(l,self.Functions);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_Functions(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            // The list converted from slot 2 is assigned as a whole; this binding has no call for
            // adding or removing single entries.
            System.Collections.Generic.List<FunctionOpenVO> v;
            checkType(l,2,out v);
            self.Functions=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_CachedOpenFunctions(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            pushValue(l,self.CachedOpenFunctions);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_CachedOpenFunctions(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            System.Collections.Generic.List<FunctionOpenVO> v;
            // Replaces CachedOpenFunctions with the list from slot 2, in the same way
            // set_Functions does for Functions.
            checkType(l,2,out v);
            self.CachedOpenFunctions=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_ID(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            pushValue(l,self.ID);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_ID(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.ID=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_type(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            // type is pushed as its int value, so Lua reads a number; set_type reads it back with
            // checkEnum, so the value round-trips as an integer.
            pushEnum(l,(int)self.type);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_type(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            // FunctionOpenVO.Type is a nested enum separate from EFunctions, so values for this
            // field do not come from the EFunctions table.
            Civil.Data.FunctionOpenVO.Type v;
            checkEnum(l,2,out v);
            self.type=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_info(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            pushValue(l,self.info);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_info(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.info=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_conditionLevel(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            // conditionLevel, conditionTaskId and conditionVipLevel have getters only; reg passes
            // null as their setter, so Lua has no setter to call for them.
            pushValue(l,self.conditionLevel);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_conditionTaskId(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            pushValue(l,self.conditionTaskId);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_conditionVipLevel(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            pushValue(l,self.conditionVipLevel);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Open(IntPtr l) {
        try {
            FunctionOpenVO self = (FunctionOpenVO)checkSelf(l);
            // Open is read-only from Lua in the same way, and get_Open pushes the member's current
            // value on each access.
            pushValue(l,self.Open);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The strings given to addMember are the keys Lua uses, so script code must spell obj.ID,
    /// obj.type and the rest exactly as written here, including case.
    /// </summary>
    static public void reg(IntPtr l) {
        getTypeTable(l,"Civil.Data.FunctionOpenVO");
        addMember(l,GetState);
        addMember(l,NotOpenTips);
        addMember(l,Initialize);
        addMember(l,ParseXml);
        addMember(l,Dispose);
        addMember(l,"Functions",get_Functions,set_Functions,true);
        addMember(l,"CachedOpenFunctions",get_CachedOpenFunctions,set_CachedOpenFunctions,true);
        addMember(l,"ID",get_ID,set_ID,true);
        addMember(l,"type",get_type,set_type,true);
        addMember(l,"info",get_info,set_info,true);
        addMember(l,"conditionLevel",get_conditionLevel,null,true);
        addMember(l,"conditionTaskId",get_conditionTaskId,null,true);
        addMember(l,"conditionVipLevel",get_conditionVipLevel,null,true);
        addMember(l,"Open",get_Open,null,true);
        // IDispose is given as the parent type, so members not registered here are looked up
        // through that type's binding.
        createTypeMetatable(l,constructor, typeof(FunctionOpenVO),typeof(IDispose));
    }
}

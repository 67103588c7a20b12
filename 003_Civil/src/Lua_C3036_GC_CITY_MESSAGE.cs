/*
 * Exposes the C3036_GC_CITY_MESSAGE network message to Lua scripts through SLua. Each static
 * function takes the Lua state pointer, reads its arguments from the Lua stack, and either pushes
 * a result (returning 1) or stores a value (returning 0). reg is called once per Lua state; it
 * builds the type table from these functions and links the type to its ProtocolBase parent. Every
 * accessor catches any exception and turns it into a Lua error, so script mistakes never unwind
 * through native Lua frames as C# exceptions.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Inherits the stack helpers used below (pushValue, checkSelf, checkType) and the registration
/// helpers used in reg from LuaObject.
/// </summary>
public class Lua_C3036_GC_CITY_MESSAGE : LuaObject {
    public Lua_C3036_GC_CITY_MESSAGE() {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            C3036_GC_CITY_MESSAGE o;
            o=new C3036_GC_CITY_MESSAGE();
            pushValue(l,(object)o);
            return 1;
        }
        catch(Exception e) {
            // luaL_error raises a Lua error carrying the exception's full ToString text, including
            // type and stack trace; the return after it only satisfies the compiler's int return.
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_CmdKey(IntPtr l) {
        try {
            // The key is a fixed constant pushed without calling checkSelf, so reading it needs no
            // message instance.
            pushValue(l,30361076);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_status(IntPtr l) {
        try {
            // checkSelf takes the object at stack index 1 (the table or userdata on the left of
            // the dot or colon); a value of another type fails the cast and ends in the catch
            // below.
            C3036_GC_CITY_MESSAGE self=(C3036_GC_CITY_MESSAGE)checkSelf(l);
            pushValue(l,self.status);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_status(IntPtr l) {
        try {
            C3036_GC_CITY_MESSAGE self=(C3036_GC_CITY_MESSAGE)checkSelf(l);
            System.Int16 v;
            // The new value is at stack index 2 because index 1 holds self; a Lua value that
            // cannot be read as Int16 makes checkType fail before the field is touched.
            checkType(l,2,out v);
            self.status=v;
            // A property assignment in Lua expects no results, so setters return 0.
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_messageId(IntPtr l) {
        try {
            C3036_GC_CITY_MESSAGE self=(C3036_GC_CITY_MESSAGE)checkSelf(l);
            pushValue(l,self.messageId);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_messageId(IntPtr l) {
        try {
            C3036_GC_CITY_MESSAGE self=(C3036_GC_CITY_MESSAGE)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.messageId=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_iconId(IntPtr l) {
        try {
            C3036_GC_CITY_MESSAGE self=(C3036_GC_CITY_MESSAGE)checkSelf(l);
            pushValue(l,self.iconId);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_iconId(IntPtr l) {
        try {
            C3036_GC_CITY_MESSAGE self=(C3036_GC_CITY_MESSAGE)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.iconId=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_name(IntPtr l) {
        try {
            C3036_GC_CITY_MESSAGE self=(C3036_GC_CITY_MESSAGE)checkSelf(l);
            pushValue(l,self.name);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_name(IntPtr l) {
        try {
            C3036_GC_CITY_MESSAGE self=(C3036_GC_CITY_MESSAGE)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            self.name=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_textParamsMap(IntPtr l) {
        try {
            C3036_GC_CITY_MESSAGE self=(C3036_GC_CITY_MESSAGE)checkSelf(l);
            // The cast to object[] is a reference conversion under array covariance, so the same
            // array is passed with no copy, and it picks the object-array overload of pushValue.
            pushValue(l,(object[])self.textParamsMap);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_textParamsMap(IntPtr l) {
        try {
            C3036_GC_CITY_MESSAGE self=(C3036_GC_CITY_MESSAGE)checkSelf(l);
            mapTextParams[] v;
            // The generic form of checkType is needed here because there is no non-generic
            // overload for an array of mapTextParams.
            checkType<mapTextParams[]>(l,2,out v);
            self.textParamsMap=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }
    static public void reg(IntPtr l) {
        // The order matters: getTypeTable opens the table that each addMember call fills, and
        // createTypeMetatable must come last to finish it.
        getTypeTable(l,"C3036_GC_CITY_MESSAGE");
        // CmdKey has a null setter and passes false as the last flag, unlike the five fields
        // below, so scripts can read it but cannot assign it.
        addMember(l,"CmdKey",get_CmdKey,null,false);
        addMember(l,"status",get_status,set_status,true);
        addMember(l,"messageId",get_messageId,set_messageId,true);
        addMember(l,"iconId",get_iconId,set_iconId,true);
        addMember(l,"name",get_name,set_name,true);
        addMember(l,"textParamsMap",get_textParamsMap,set_textParamsMap,true);
        // Naming ProtocolBase as the parent lets member lookups that miss here fall back to that
        // base type's binding.
        createTypeMetatable(l,constructor, typeof(C3036_GC_CITY_MESSAGE),typeof(Net.Package.ProtocolBase));
    }
}

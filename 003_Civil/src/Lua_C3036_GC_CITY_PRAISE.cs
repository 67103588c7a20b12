/*
 * Binds the C3036_GC_CITY_PRAISE message for Lua scripts, using the same SLua pattern as the other
 * message bindings. Scripts create an instance through constructor, then read and write six fields
 * through getter and setter pairs, each working on the object passed at stack index 1. CmdKey is
 * the exception: it returns a constant and has no setter. reg must run against a Lua state before
 * any script uses the type, because it is what attaches these functions to the name
 * C3036_GC_CITY_PRAISE. Each failure, whether from a wrong self type or an unconvertible value, is
 * reported back to Lua as an error string.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C3036_GC_CITY_PRAISE : LuaObject {
    public Lua_C3036_GC_CITY_PRAISE() {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            C3036_GC_CITY_PRAISE o;
            // The message is created with its parameterless constructor, so every numeric field
            // starts at zero until a script or the network layer sets it.
            o=new C3036_GC_CITY_PRAISE();
            pushValue(l,(object)o);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_CmdKey(IntPtr l) {
        try {
            // Like the other bindings' keys, this value is a literal in the getter and not read
            // from the instance, so it is the same for every object of this type.
            pushValue(l,30361032);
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
            // If a script calls the getter with something other than a C3036_GC_CITY_PRAISE as
            // self, the cast throws and the catch turns that into a Lua error instead of pushing a
            // value.
            C3036_GC_CITY_PRAISE self=(C3036_GC_CITY_PRAISE)checkSelf(l);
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
            C3036_GC_CITY_PRAISE self=(C3036_GC_CITY_PRAISE)checkSelf(l);
            System.Int16 v;
            // status is Int16 here as in the other two bindings, so checkType reads the Lua number
            // into the narrower short type.
            checkType(l,2,out v);
            self.status=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_praiseVal(IntPtr l) {
        try {
            C3036_GC_CITY_PRAISE self=(C3036_GC_CITY_PRAISE)checkSelf(l);
            pushValue(l,self.praiseVal);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_praiseVal(IntPtr l) {
        try {
            C3036_GC_CITY_PRAISE self=(C3036_GC_CITY_PRAISE)checkSelf(l);
            System.Int32 v;
            // praiseVal, praiseCount, diamond and tili all use this same Int32 read; only
            // protectEndTime below needs the wider Int64.
            checkType(l,2,out v);
            self.praiseVal=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_praiseCount(IntPtr l) {
        try {
            C3036_GC_CITY_PRAISE self=(C3036_GC_CITY_PRAISE)checkSelf(l);
            pushValue(l,self.praiseCount);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_praiseCount(IntPtr l) {
        try {
            C3036_GC_CITY_PRAISE self=(C3036_GC_CITY_PRAISE)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            // The setter writes straight into the field with no range check, so any value
            // checkType accepts, including zero or negatives, is stored as is.
            self.praiseCount=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_diamond(IntPtr l) {
        try {
            C3036_GC_CITY_PRAISE self=(C3036_GC_CITY_PRAISE)checkSelf(l);
            pushValue(l,self.diamond);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_diamond(IntPtr l) {
        try {
            C3036_GC_CITY_PRAISE self=(C3036_GC_CITY_PRAISE)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.diamond=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_tili(IntPtr l) {
        try {
            C3036_GC_CITY_PRAISE self=(C3036_GC_CITY_PRAISE)checkSelf(l);
            pushValue(l,self.tili);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_tili(IntPtr l) {
        try {
            C3036_GC_CITY_PRAISE self=(C3036_GC_CITY_PRAISE)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            // tili is an Int32 field like diamond; its setter follows the same
            // read-at-index-2-then-assign steps.
            self.tili=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_protectEndTime(IntPtr l) {
        try {
            C3036_GC_CITY_PRAISE self=(C3036_GC_CITY_PRAISE)checkSelf(l);
            pushValue(l,self.protectEndTime);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_protectEndTime(IntPtr l) {
        try {
            C3036_GC_CITY_PRAISE self=(C3036_GC_CITY_PRAISE)checkSelf(l);
            System.Int64 v;
            // protectEndTime is the only Int64 field of this message, so it is read with the Int64
            // overload of checkType to keep its full 64-bit range.
            checkType(l,2,out v);
            self.protectEndTime=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }
    static public void reg(IntPtr l) {
        // Registration fills the table named C3036_GC_CITY_PRAISE; the string must match what
        // scripts use to reach the type.
        getTypeTable(l,"C3036_GC_CITY_PRAISE");
        // Only CmdKey passes a null setter, which leaves it read-only from Lua; the remaining
        // members get both accessors and the instance flag true.
        addMember(l,"CmdKey",get_CmdKey,null,false);
        addMember(l,"status",get_status,set_status,true);
        addMember(l,"praiseVal",get_praiseVal,set_praiseVal,true);
        addMember(l,"praiseCount",get_praiseCount,set_praiseCount,true);
        addMember(l,"diamond",get_diamond,set_diamond,true);
        addMember(l,"tili",get_tili,set_tili,true);
        addMember(l,"protectEndTime",get_protectEndTime,set_protectEndTime,true);
        // The constructor handed in here is what runs when a script calls the type, and
        // ProtocolBase is set as the parent for lookups that miss this table.
        createTypeMetatable(l,constructor, typeof(C3036_GC_CITY_PRAISE),typeof(Net.Package.ProtocolBase));
    }
}

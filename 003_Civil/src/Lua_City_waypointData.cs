/*
 * Makes City_waypointData usable from Lua scripts through SLua: Lua can create one, call its Read
 * and Write methods, and get or set each of its data fields. Each static function takes the Lua
 * state, reads its arguments from the Lua stack, calls the matching C# member and returns how many
 * values it pushed back. reg attaches all these functions to the City_waypointData type table and
 * must run during binder setup before scripts use the type. An exception inside any function
 * becomes a Lua error carrying the exception text, so the failure is reported to the calling
 * script.
 */
using System;
using System.Linq;
using SLua;
using LuaInterface;

public class Lua_City_waypointData : LuaObject {
    public Lua_City_waypointData() {}

    
    /// <summary>
    /// Runs when Lua calls the type as a constructor; it takes no arguments, builds a new instance
    /// and returns 1 because one value, the new object, is left on the stack.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            City_waypointData o = new City_waypointData();
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            // Exception.ToString includes the exception type, message and stack trace, so the Lua
            // error message shows where in C# the failure happened; the return 0 after it keeps
            // the int signature complete.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Read(IntPtr l) {
        try {
            // Slot 1 is the receiver of a colon call such as obj:Read(data), so the real argument
            // starts at slot 2.
            City_waypointData self = (City_waypointData)checkSelf(l);
            ReadData a1;
            checkType(l, 2, out a1);
            self.Read(a1);
            // Returns 0 because Read gives no value back to Lua.
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Write(IntPtr l) {
        try {
            City_waypointData self = (City_waypointData)checkSelf(l);
            WriteData a1;
            checkType(l, 2, out a1);
            self.Write(a1);
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_id(IntPtr l) {
        try {
            City_waypointData self = (City_waypointData)checkSelf(l);
            // Pushes the field's current value and returns 1, the number of results Lua receives.
            pushValue(l,self.id);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_id(IntPtr l) {
        try {
            City_waypointData self = (City_waypointData)checkSelf(l);
            System.Int32 v;
            // The new value is in slot 2 because slot 1 is the object being assigned to: obj.id =
            // 5 arrives as obj, then 5.
            checkType(l,2,out v);
            self.id=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_way_points(IntPtr l) {
        try {
            City_waypointData self = (City_waypointData)checkSelf(l);
            pushValue(l,self.way_points);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_way_points(IntPtr l) {
        try {
            City_waypointData self = (City_waypointData)checkSelf(l);
            System.String v;
            // way_points is the one string field; id, type, to, distance and from all take Int32.
            checkType(l,2,out v);
            self.way_points=v;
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
            City_waypointData self = (City_waypointData)checkSelf(l);
            pushValue(l,self.type);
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
            City_waypointData self = (City_waypointData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.type=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_to(IntPtr l) {
        try {
            City_waypointData self = (City_waypointData)checkSelf(l);
            pushValue(l,self.to);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_to(IntPtr l) {
        try {
            City_waypointData self = (City_waypointData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.to=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_distance(IntPtr l) {
        try {
            City_waypointData self = (City_waypointData)checkSelf(l);
            pushValue(l,self.distance);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_distance(IntPtr l) {
        try {
            City_waypointData self = (City_waypointData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.distance=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_from(IntPtr l) {
        try {
            City_waypointData self = (City_waypointData)checkSelf(l);
            pushValue(l,self.from);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_from(IntPtr l) {
        try {
            City_waypointData self = (City_waypointData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.from=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Order matters here: getTypeTable opens the table for this name, the addMember calls fill it,
    /// and createTypeMetatable finishes it.
    /// </summary>
    static public void reg(IntPtr l) {
        getTypeTable(l,"City_waypointData");
        addMember(l,Read);
        addMember(l,Write);
        // Each named field gets both a getter and a setter, so Lua can read and assign it; the
        // final true registers it as an instance member.
        addMember(l,"id",get_id,set_id,true);
        addMember(l,"way_points",get_way_points,set_way_points,true);
        addMember(l,"type",get_type,set_type,true);
        addMember(l,"to",get_to,set_to,true);
        addMember(l,"distance",get_distance,set_distance,true);
        addMember(l,"from",get_from,set_from,true);
        // Passing DataBase as the parent type chains this metatable to the DataBase binding, so
        // members bound on that base type also resolve on these objects.
        createTypeMetatable(l,constructor, typeof(City_waypointData),typeof(DataBase));
    }
}

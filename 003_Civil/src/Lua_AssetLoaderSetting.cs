/*
 * Lets Lua read and change three static settings on AssetLoaderSetting: an int named
 * AssetLoadMaxMun, a float timeout and a bool log switch. Getters push the current value. Setters
 * convert stack slot 2 to the field's type before storing it, so a change made from a script
 * applies to every later C# read of that setting.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_AssetLoaderSetting : LuaObject {
	

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_AssetLoadMaxMun(IntPtr l) {
        try {
            pushValue(l,AssetLoaderSetting.AssetLoadMaxMun);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_AssetLoadMaxMun(IntPtr l) {
        try {
            // If checkType cannot turn the value into an int, it throws before the assignment, and
            // the setting keeps its old value.
            int v;
            checkType(l,2,out v);
            AssetLoaderSetting.AssetLoadMaxMun=v;
            return 0;
        } catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_AssetLoadTimeOut(IntPtr l) {
        try {
            pushValue(l,AssetLoaderSetting.AssetLoadTimeOut);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_AssetLoadTimeOut(IntPtr l) {
        try {
            // The timeout is stored as a float, so a fractional value such as 0.5 passes through
            // unchanged.
            float v;
            checkType(l,2,out v);
            AssetLoaderSetting.AssetLoadTimeOut=v;
            return 0;
        } catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_AssetLoadOpenLog(IntPtr l) {
        try {
            pushValue(l,AssetLoaderSetting.AssetLoadOpenLog);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_AssetLoadOpenLog(IntPtr l) {
        try {
            bool v;
            checkType(l,2,out v);
            AssetLoaderSetting.AssetLoadOpenLog=v;
            return 0;
        } catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// All three properties are registered as static (false) with both accessors, so scripts can
    /// assign them. The table is opened first and closed last.
    /// </summary>
    static public void reg(IntPtr l) {
	    getTypeTable(l,"AssetLoaderSetting");
		addMember(l,"AssetLoadMaxMun",get_AssetLoadMaxMun,set_AssetLoadMaxMun,false);
		addMember(l,"AssetLoadTimeOut",get_AssetLoadTimeOut,set_AssetLoadTimeOut,false);
		addMember(l,"AssetLoadOpenLog",get_AssetLoadOpenLog,set_AssetLoadOpenLog,false);
		createTypeMetatable(l,constructor, typeof(AssetLoaderSetting));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            var o = new AssetLoaderSetting();
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
}

/*
 * Gives Lua access to AsyncThreadLoader. Scripts reach the shared object through the static
 * Instance getter, call AddAsyncLoadInfo with a string and a callback, call StartLoad with an int,
 * and read the results of HasLoadInfo and GetLoadInfo. Each instance wrapper takes the loader from
 * stack slot 1 and its arguments from slot 2 onward.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_AsyncThreadLoader : LuaObject {
	

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int StartLoad(IntPtr l) {
        try {
            var self = (AsyncThreadLoader)checkSelf(l);
            int a1;
            checkType(l,2,out a1);
            self.StartLoad(a1);
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int HasLoadInfo(IntPtr l) {
        try {
            var self = (AsyncThreadLoader)checkSelf(l);
            // The C# return value is pushed and 1 is returned, so Lua receives it as the call's
            // single result.
            var ret = self.HasLoadInfo();
            pushValue(l,ret);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int GetLoadInfo(IntPtr l) {
        try {
            var self = (AsyncThreadLoader)checkSelf(l);
            var ret = self.GetLoadInfo();
            pushValue(l,ret);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int AddAsyncLoadInfo(IntPtr l) {
        try {
            var self = (AsyncThreadLoader)checkSelf(l);
            // Lua passes the string at slot 2 and a function at slot 3. checkDelegate wraps that
            // function as an Action<Byte[]>, so C# can call back into the script with a byte
            // array.
            System.String a1;
            checkType(l,2,out a1);
            System.Action<Byte[]> a2;
            LuaDelegation.checkDelegate(l,3,out a2);
            self.AddAsyncLoadInfo(a1,a2);
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Instance(IntPtr l) {
        try {
            pushValue(l,AsyncThreadLoader.Instance);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    static public void reg(IntPtr l) {
	    getTypeTable(l,"AsyncThreadLoader");
        addMember(l,StartLoad);
        addMember(l,HasLoadInfo);
        addMember(l,GetLoadInfo);
        addMember(l,AddAsyncLoadInfo);
		// Instance is static and read-only from Lua: the null setter blocks assignment, and false
		// marks it as a member of the type.
		addMember(l,"Instance", get_Instance, null, false);
		createTypeMetatable(l,constructor, typeof(AsyncThreadLoader));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            var o = new AsyncThreadLoader();
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
}

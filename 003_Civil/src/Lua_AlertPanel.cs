/*
 * Binds AlertPanel for Lua scripts. reg fills a type table with wrappers. Each wrapper takes the
 * panel from the first stack slot through checkSelf, calls the matching C# member and returns how
 * many values it pushed. A managed exception is passed back to Lua as an error carrying its full
 * text.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_AlertPanel : LuaObject {
	

    /// <summary>
    /// MonoPInvokeCallback lets AOT builds hand this static method to native Lua as a callback.
    /// Returning 0 tells Lua that Initialize produced no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Initialize(IntPtr l) {
        try {
            var self = (AlertPanel)checkSelf(l);
            self.Initialize();
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int CloseAllAlertPanel(IntPtr l) {
        try {
            var self = (AlertPanel)checkSelf(l);
            self.CloseAllAlertPanel();
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Dispose(IntPtr l) {
        try {
            var self = (AlertPanel)checkSelf(l);
            self.Dispose();
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_Alert(IntPtr l) {
        try {
            var self = (AlertPanel)checkSelf(l);
            pushValue(l,self.Alert);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    static public void reg(IntPtr l) {
	    // Opens the table that the addMember calls below fill, so it has to come first, and
	    // createTypeMetatable closes it.
	    getTypeTable(l,"AlertPanel");
        addMember(l,Initialize);
        addMember(l,CloseAllAlertPanel);
        addMember(l,Dispose);
		// The null setter makes Alert read-only from Lua, and true registers it on instances
		// rather than on the type.
		addMember(l,"Alert", get_Alert, null, true);
		createTypeMetatable(l,constructor, typeof(AlertPanel),typeof(WindowLayerBase));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            var o = new AlertPanel();
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
}

/*
 * Exposes the static ApplicationGlobal hub to Lua. Scripts can call its Initialize and
 * EnterGameBefore methods and can read or replace the shared objects it holds, such as the game
 * controller, script manager, window stack and dialog panels. Each getter pushes the current
 * static value. Each setter reads the new value from stack slot 2 as the declared type and stores
 * it, so an assignment from Lua changes what every C# reader of ApplicationGlobal sees. reg
 * registers all members on the type, and a failing call or conversion is raised as a Lua error.
 */
using System;
using SLua;
using LuaInterface;
public class Lua_ApplicationGlobal : LuaObject {
	

    /// <summary>
    /// This is a static method wrapper, so no self object is read from the stack. It pushes no
    /// results and returns 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int EnterGameBefore_s(IntPtr l) {
        try {
            ApplicationGlobal.EnterGameBefore();
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Initialize_s(IntPtr l) {
        try {
            // Initialize is forwarded as is, and this wrapper enforces no order relative to
            // EnterGameBefore, so the calling script decides the order.
            ApplicationGlobal.Initialize();
            return 0;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Returns 1 because exactly one value, the current controller, is left on the stack for Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_gameController(IntPtr l) {
        try {
            pushValue(l,ApplicationGlobal.gameController);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// The assigned value arrives at stack slot 2. If checkType cannot convert it to
    /// GameController, it throws, and the catch below turns that into a Lua error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_gameController(IntPtr l) {
        try {
            GameController v;
            checkType(l,2,out v);
            // The previous controller is simply replaced, and this wrapper does not dispose or
            // detach it.
            ApplicationGlobal.gameController=v;
            return 0;
        } catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_scriptManager(IntPtr l) {
        try {
            pushValue(l,ApplicationGlobal.scriptManager);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_scriptManager(IntPtr l) {
        try {
            ScriptManager v;
            checkType(l,2,out v);
            ApplicationGlobal.scriptManager=v;
            return 0;
        } catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_windowStack(IntPtr l) {
        try {
            pushValue(l,ApplicationGlobal.windowStack);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_windowStack(IntPtr l) {
        try {
            WindowStack v;
            checkType(l,2,out v);
            // As with the other setters, a value that is not a WindowStack makes checkType throw
            // before the static field is written, so the old stack stays in place.
            ApplicationGlobal.windowStack=v;
            return 0;
        } catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_tooltip(IntPtr l) {
        try {
            pushValue(l,ApplicationGlobal.tooltip);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_tooltip(IntPtr l) {
        try {
            TooltipPanel v;
            checkType(l,2,out v);
            ApplicationGlobal.tooltip=v;
            return 0;
        } catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_battleLuaSupport(IntPtr l) {
        try {
            pushValue(l,ApplicationGlobal.battleLuaSupport);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_battleLuaSupport(IntPtr l) {
        try {
            BattleLuaSupport v;
            checkType(l,2,out v);
            ApplicationGlobal.battleLuaSupport=v;
            return 0;
        } catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_alert(IntPtr l) {
        try {
            pushValue(l,ApplicationGlobal.alert);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_alert(IntPtr l) {
        try {
            AlertPanel v;
            // The value stored here is the same AlertPanel type that Lua_AlertPanel binds, so
            // scripts can call its methods after reading ApplicationGlobal.alert.
            checkType(l,2,out v);
            ApplicationGlobal.alert=v;
            return 0;
        } catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_loadingAlert(IntPtr l) {
        try {
            pushValue(l,ApplicationGlobal.loadingAlert);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_loadingAlert(IntPtr l) {
        try {
            LoadingAlertPanel v;
            checkType(l,2,out v);
            ApplicationGlobal.loadingAlert=v;
            return 0;
        } catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_reconnectDialog(IntPtr l) {
        try {
            pushValue(l,ApplicationGlobal.reconnectDialog);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_reconnectDialog(IntPtr l) {
        try {
            ReConnectDialog v;
            checkType(l,2,out v);
            ApplicationGlobal.reconnectDialog=v;
            return 0;
        } catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// UIRoot has only a getter, and reg passes null as its setter, so scripts can read it but
    /// cannot assign it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_UIRoot(IntPtr l) {
        try {
            pushValue(l,ApplicationGlobal.UIRoot);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// MainUICamera is read-only in the same way, because its setter in reg is null.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_MainUICamera(IntPtr l) {
        try {
            pushValue(l,ApplicationGlobal.MainUICamera);
            return 1;
        } catch (Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Registers static members only: addMember gets false for each property, and both methods are
    /// static wrappers. getTypeTable must run before the addMember calls, and createTypeMetatable
    /// must run last to finish the table.
    /// </summary>
    static public void reg(IntPtr l) {
	    getTypeTable(l,"ApplicationGlobal");
        addMember(l,Initialize_s);
        addMember(l,EnterGameBefore_s);
		addMember(l,"gameController",get_gameController,set_gameController,false);
		addMember(l,"scriptManager",get_scriptManager,set_scriptManager,false);
		addMember(l,"windowStack",get_windowStack,set_windowStack,false);
		addMember(l,"tooltip",get_tooltip,set_tooltip,false);
		addMember(l,"battleLuaSupport",get_battleLuaSupport,set_battleLuaSupport,false);
		addMember(l,"alert",get_alert,set_alert,false);
		addMember(l,"loadingAlert",get_loadingAlert,set_loadingAlert,false);
		addMember(l,"reconnectDialog",get_reconnectDialog,set_reconnectDialog,false);
		addMember(l,"UIRoot", get_UIRoot, null, false);
		addMember(l,"MainUICamera", get_MainUICamera, null, false);
		// Unlike AlertPanel, no parent type is given here, so member lookups stop at these
		// bindings.
		createTypeMetatable(l,constructor, typeof(ApplicationGlobal));
	}

    /// <summary>
    /// Lets Lua create an ApplicationGlobal instance, although every member registered above is
    /// static and is reached through the type table.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            var o = new ApplicationGlobal();
            pushValue(l,o);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
}

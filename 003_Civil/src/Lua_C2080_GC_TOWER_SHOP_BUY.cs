/// <summary>
/// Lets Lua scripts create C2080_GC_TOWER_SHOP_BUY messages through SLua and read or write their
/// short status and int id fields, along with a read-only CmdKey. reg builds the type table, and
/// each callback reads the Lua stack and returns how many values it pushed. Errors are turned into
/// Lua errors.
/// </summary>
public class Lua_C2080_GC_TOWER_SHOP_BUY : SLua.LuaObject
{
    public Lua_C2080_GC_TOWER_SHOP_BUY()
    {
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            // Fields start at their defaults until a script sets them.
            C2080_GC_TOWER_SHOP_BUY o = new C2080_GC_TOWER_SHOP_BUY();
            SLua.LuaObject.pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_CmdKey(System.IntPtr l)
    {
        try
        {
            // Pushed as a constant with no instance access, so it is readable from the type.
            SLua.LuaObject.pushValue(l, 20801016);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_status(System.IntPtr l)
    {
        try
        {
            // Slot 1 must be this message type, or the cast throws and the catch turns it into a
            // Lua error.
            C2080_GC_TOWER_SHOP_BUY self = (C2080_GC_TOWER_SHOP_BUY)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.status);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_status(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_SHOP_BUY self = (C2080_GC_TOWER_SHOP_BUY)SLua.LuaObject.checkSelf(l);
            // status is read as a short, unlike id, which is an int.
            short v;
            SLua.LuaObject.checkType(l, 2, out v);
            self.status = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_id(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_SHOP_BUY self = (C2080_GC_TOWER_SHOP_BUY)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.id);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_id(System.IntPtr l)
    {
        try
        {
            C2080_GC_TOWER_SHOP_BUY self = (C2080_GC_TOWER_SHOP_BUY)SLua.LuaObject.checkSelf(l);
            int v;
            // For msg.id = 12, slot 2 holds 12, which is read into v and stored on the object.
            SLua.LuaObject.checkType(l, 2, out v);
            self.id = v;
            return 0;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Members must be added between getTypeTable and createTypeMetatable; false with a null setter
    /// makes CmdKey a read-only member of the type.
    /// </summary>
    public static void reg(System.IntPtr l)
    {
        SLua.LuaObject.getTypeTable(l, "C2080_GC_TOWER_SHOP_BUY");
        SLua.LuaObject.addMember(l, "CmdKey", get_CmdKey, null, false);
        SLua.LuaObject.addMember(l, "status", get_status, set_status, true);
        SLua.LuaObject.addMember(l, "id", get_id, set_id, true);
        SLua.LuaObject.createTypeMetatable(l, constructor, typeof(C2080_GC_TOWER_SHOP_BUY), typeof(Net.Package.ProtocolBase));
    }
}

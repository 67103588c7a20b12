/*
 * Lets Lua scripts create Gang_iconData records and access their iconId and id fields through
 * SLua. reg fills a type table with Read and Write and two Int32 properties. It then attaches the
 * constructor and DataBase as the parent type. Each wrapper returns how many values it left on the
 * Lua stack and reports any caught exception as a Lua error.
 */
using System;
using LuaInterface;
using SLua;
using Config;
public class Lua_Gang_iconData : LuaObject
{
    public Lua_Gang_iconData()
        : base()
    {
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l)
    {
        try
        {
            Gang_iconData o;
            // Lua arguments are ignored, so the new object always comes from the parameterless
            // constructor and is the call's single result.
            o=new Gang_iconData();
            pushValue(l, o);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }

    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Read(IntPtr l)
    {
        try
        {
            // The receiver comes from slot 1, and the ReadData argument from slot 2.
            Gang_iconData self=(Gang_iconData)checkSelf(l);
            ReadData a1;
            checkType(l,2,out a1);
            self.Read(a1);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Write(IntPtr l)
    {
        try
        {
            Gang_iconData self=(Gang_iconData)checkSelf(l);
            WriteData a1;
            checkType(l,2,out a1);
            self.Write(a1);
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_iconId(IntPtr l)
    {
        try
        {
            Gang_iconData self=(Gang_iconData)checkSelf(l);
            pushValue(l,self.iconId);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_iconId(IntPtr l)
    {
        try
        {
            Gang_iconData self=(Gang_iconData)checkSelf(l);
            System.Int32 v;
            // A slot 2 value that cannot be read as Int32 ends the call with a Lua error before
            // the assignment, so iconId is left unchanged.
            checkType(l,2,out v);
            self.iconId=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_id(IntPtr l)
    {
        try
        {
            Gang_iconData self=(Gang_iconData)checkSelf(l);
            pushValue(l,self.id);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_id(IntPtr l)
    {
        try
        {
            Gang_iconData self=(Gang_iconData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.id=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
	static public void reg(IntPtr l)
    {
        // getTypeTable must come first, because the addMember calls write into the table it opens.
        getTypeTable(l,"Gang_iconData");
        addMember(l,Read);
        addMember(l,Write);
        addMember(l,"iconId",get_iconId, set_iconId,true);
        addMember(l,"id",get_id, set_id,true);
        // Registers constructor for creating instances from Lua and records DataBase as the parent
        // type.
        createTypeMetatable(l,constructor, typeof(Gang_iconData),typeof(DataBase));
    }
}

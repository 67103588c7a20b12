/*
 * Lets Lua scripts create, read and write Gang_hold_cardData records through SLua, following the
 * same wrapper scheme as the other record bindings. reg fills a type table with Read, Write and
 * four Int32 properties, each backed by a get_ and set_ function. Each wrapper takes the receiver
 * from stack slot 1 and any argument from slot 2. Any exception it catches becomes a Lua error
 * carrying the full exception text.
 */
using System;
using LuaInterface;
using SLua;
using Config;
public class Lua_Gang_hold_cardData : LuaObject
{
    public Lua_Gang_hold_cardData()
        : base()
    {
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l)
    {
        try
        {
            Gang_hold_cardData o;
            // Lua arguments are ignored, so the object always starts from its parameterless
            // constructor and is returned as the call's one result.
            o=new Gang_hold_cardData();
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
            // A receiver of another type fails the cast, and the catch turns that into a Lua
            // error.
            Gang_hold_cardData self=(Gang_hold_cardData)checkSelf(l);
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
            Gang_hold_cardData self=(Gang_hold_cardData)checkSelf(l);
            WriteData a1;
            // The WriteData argument must be in slot 2. Like Read, the call returns no values to
            // Lua.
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
    static public int get_getCoin(IntPtr l)
    {
        try
        {
            Gang_hold_cardData self=(Gang_hold_cardData)checkSelf(l);
            // Returning 1 hands Lua exactly the pushed field value. For example, with getCoin at
            // 50, obj.getCoin evaluates to 50.
            pushValue(l,self.getCoin);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_getCoin(IntPtr l)
    {
        try
        {
            Gang_hold_cardData self=(Gang_hold_cardData)checkSelf(l);
            System.Int32 v;
            // Slot 2 must convert to Int32. Otherwise the call ends with a Lua error before the
            // assignment and the field keeps its old value.
            checkType(l,2,out v);
            self.getCoin=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_cardQuality(IntPtr l)
    {
        try
        {
            Gang_hold_cardData self=(Gang_hold_cardData)checkSelf(l);
            pushValue(l,self.cardQuality);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_cardQuality(IntPtr l)
    {
        try
        {
            Gang_hold_cardData self=(Gang_hold_cardData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            // cardQuality takes any Int32, since no range check happens here.
            self.cardQuality=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_cardGrade(IntPtr l)
    {
        try
        {
            Gang_hold_cardData self=(Gang_hold_cardData)checkSelf(l);
            pushValue(l,self.cardGrade);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_cardGrade(IntPtr l)
    {
        try
        {
            Gang_hold_cardData self=(Gang_hold_cardData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.cardGrade=v;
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
            Gang_hold_cardData self=(Gang_hold_cardData)checkSelf(l);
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
            Gang_hold_cardData self=(Gang_hold_cardData)checkSelf(l);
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
        // Every addMember must come between getTypeTable, which opens the table, and
        // createTypeMetatable, which completes the registration.
        getTypeTable(l,"Gang_hold_cardData");
        addMember(l,Read);
        addMember(l,Write);
        // The true flag makes each property an instance member, reached through a
        // Gang_hold_cardData object.
        addMember(l,"getCoin",get_getCoin, set_getCoin,true);
        addMember(l,"cardQuality",get_cardQuality, set_cardQuality,true);
        addMember(l,"cardGrade",get_cardGrade, set_cardGrade,true);
        addMember(l,"id",get_id, set_id,true);
        // Registers constructor for creating instances from Lua and records DataBase as the parent
        // type.
        createTypeMetatable(l,constructor, typeof(Gang_hold_cardData),typeof(DataBase));
    }
}

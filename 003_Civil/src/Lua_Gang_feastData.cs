/*
 * Lets Lua scripts create and use Gang_feastData records through SLua. reg builds a Lua type table
 * and pairs each field name with a getter and setter defined here. It also registers the
 * constructor and DataBase as the base type. Every wrapper works the same way: it takes the
 * receiver from Lua stack slot 1 with checkSelf and any argument from slot 2, acts on the C#
 * object, and returns how many values it left on the Lua stack. Each wrapper catches any Exception
 * and reports it as a Lua error.
 */
using System;
using LuaInterface;
using SLua;
using Config;
public class Lua_Gang_feastData : LuaObject
{
    public Lua_Gang_feastData()
        : base()
    {
    }
    /// <summary>
    /// MonoPInvokeCallback lets native Lua call this static method through a function pointer on
    /// ahead-of-time compiled targets, and every wrapper below carries it for the same reason.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l)
    {
        try
        {
            Gang_feastData o;
            // Any arguments Lua passed are ignored, so the object always starts with whatever
            // Gang_feastData's own parameterless constructor gives it.
            o=new Gang_feastData();
            // pushValue leaves the new object on the Lua stack, and returning 1 tells Lua to take
            // that one value as the call's result.
            pushValue(l, o);
            return 1;
        }
        catch(Exception e)
        {
            // Exception.ToString() carries the type, message and stack trace, so the Lua error
            // text shows where the C# side failed, and the exception itself stays inside the
            // managed wrapper.
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }

    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int Read(IntPtr l)
    {
        try
        {
            // Lua's colon call syntax puts the object in slot 1. If another wrapped type arrives
            // there, the cast throws InvalidCastException, which the catch turns into a Lua error.
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            ReadData a1;
            // The single argument must sit in slot 2 and is converted to ReadData before the
            // instance method runs.
            checkType(l,2,out a1);
            self.Read(a1);
            // Read returns nothing to Lua, so no values are reported.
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
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            WriteData a1;
            // Mirror of Read with a WriteData argument in slot 2, and likewise nothing is left on
            // the stack for Lua.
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
    /// <summary>
    /// Getter pattern shared by every get_ function here: it reads the field from the receiver,
    /// pushes it and returns 1, because exactly one value is left for Lua. For example, reading
    /// obj.redEnvelopeMinRation in Lua when the field holds 10 makes the expression evaluate to 10.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_redEnvelopeMinRation(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            pushValue(l,self.redEnvelopeMinRation);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Setter pattern shared by every set_ function here: Lua passes the receiver in slot 1 and the
    /// new value in slot 2, so obj.redEnvelopeMinRation = 5 arrives as (obj, 5) and stores 5. If
    /// checkType cannot read slot 2 as an Int32, the call ends with a Lua error before the
    /// assignment, leaving the field unchanged.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_redEnvelopeMinRation(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.redEnvelopeMinRation=v;
            // No value is pushed back, so a setter always reports 0 results.
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_broadcastId(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            pushValue(l,self.broadcastId);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_broadcastId(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.broadcastId=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_receivedLogId(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            pushValue(l,self.receivedLogId);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_receivedLogId(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.receivedLogId=v;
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
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            // id is exposed read-write like every other field of this record, so Lua code can
            // overwrite it.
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
            Gang_feastData self=(Gang_feastData)checkSelf(l);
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
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_duration(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            pushValue(l,self.duration);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_duration(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.duration=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_redEnvelopeMaxRation(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            pushValue(l,self.redEnvelopeMaxRation);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_redEnvelopeMaxRation(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            // The value is stored as given, and no wrapper here compares redEnvelopeMaxRation with
            // redEnvelopeMinRation.
            self.redEnvelopeMaxRation=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_outputId(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            pushValue(l,self.outputId);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_outputId(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.outputId=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_endLogId(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            pushValue(l,self.endLogId);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_endLogId(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.endLogId=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_dailyLimitCount(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            pushValue(l,self.dailyLimitCount);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_dailyLimitCount(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.dailyLimitCount=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_consumeId(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            pushValue(l,self.consumeId);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_consumeId(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            self.consumeId=v;
            return 0;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_vipLv(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            pushValue(l,self.vipLv);
            return 1;
        }
        catch(Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_vipLv(IntPtr l)
    {
        try
        {
            Gang_feastData self=(Gang_feastData)checkSelf(l);
            System.Int32 v;
            checkType(l,2,out v);
            // Any Int32 from Lua is accepted, including zero and negative values, because no range
            // is enforced at this layer.
            self.vipLv=v;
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
        // getTypeTable opens the Lua table for the type name, and the addMember calls write into
        // it. createTypeMetatable must therefore come after all of them.
        getTypeTable(l,"Gang_feastData");
        // Read and Write are added as plain callable methods under their own names. The fields
        // below are registered as properties with a getter and setter pair.
        addMember(l,Read);
        addMember(l,Write);
        // Each string is the name Lua code uses for the property. The true flag registers it as an
        // instance member, so it is reached through an object and not the type table.
        addMember(l,"redEnvelopeMinRation",get_redEnvelopeMinRation, set_redEnvelopeMinRation,true);
        addMember(l,"broadcastId",get_broadcastId, set_broadcastId,true);
        addMember(l,"receivedLogId",get_receivedLogId, set_receivedLogId,true);
        addMember(l,"id",get_id, set_id,true);
        addMember(l,"duration",get_duration, set_duration,true);
        addMember(l,"redEnvelopeMaxRation",get_redEnvelopeMaxRation, set_redEnvelopeMaxRation,true);
        addMember(l,"outputId",get_outputId, set_outputId,true);
        addMember(l,"endLogId",get_endLogId, set_endLogId,true);
        addMember(l,"dailyLimitCount",get_dailyLimitCount, set_dailyLimitCount,true);
        addMember(l,"consumeId",get_consumeId, set_consumeId,true);
        addMember(l,"vipLv",get_vipLv, set_vipLv,true);
        // createTypeMetatable attaches constructor as the way Lua creates new instances and
        // records DataBase as the parent type for the metatable.
        createTypeMetatable(l,constructor, typeof(Gang_feastData),typeof(DataBase));
    }
}

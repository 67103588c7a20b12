/*
 * Exposes the C2077_GC_PUSH_FAIR_PLAY_SCORE packet to Lua through SLua. Scripts can create it and
 * read or write status, isMatch, leftScore, score and maxScore, plus read a constant CmdKey. Every
 * accessor resolves the packet from stack index 1 with checkSelf; setters take the value from
 * index 2. Each callback returns how many values it pushed, and exceptions are turned into Lua
 * errors with the exception text instead of leaving the callback. reg ties these functions into a
 * Lua type derived from ProtocolBase.
 */
using LuaInterface;
using Net.Package;
using SLua;
using System;

public class Lua_C2077_GC_PUSH_FAIR_PLAY_SCORE : LuaObject
{
    public Lua_C2077_GC_PUSH_FAIR_PLAY_SCORE()
    {
    }

    /// <summary>
    /// Takes no arguments from Lua; it returns exactly one value, the newly built packet.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_PUSH_FAIR_PLAY_SCORE o = new C2077_GC_PUSH_FAIR_PLAY_SCORE();
            pushValue(l, o);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// The key is pushed as a constant with no object read, so it is the same for every instance
    /// and no setter exists for it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_CmdKey(IntPtr l)
    {
        int result;
        try
        {
            pushValue(l, 20771014);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_status(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_PUSH_FAIR_PLAY_SCORE self = (C2077_GC_PUSH_FAIR_PLAY_SCORE)LuaObject.checkSelf(l);
            pushValue(l, self.status);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// status is read into a short while the other fields are read into int locals; the local's
    /// declared type selects which checkType conversion is applied to the Lua value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_status(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_PUSH_FAIR_PLAY_SCORE self = (C2077_GC_PUSH_FAIR_PLAY_SCORE)LuaObject.checkSelf(l);
            short status;
            checkType(l, 2, out status);
            self.status = status;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// isMatch is handed to Lua as a number, not a boolean; since Lua treats 0 as true, scripts
    /// must compare it numerically rather than test it directly with if.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_isMatch(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_PUSH_FAIR_PLAY_SCORE self = (C2077_GC_PUSH_FAIR_PLAY_SCORE)LuaObject.checkSelf(l);
            pushValue(l, self.isMatch);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Writes the int from argument 2 into isMatch; no value range is enforced here, so any int is
    /// stored as given.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_isMatch(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_PUSH_FAIR_PLAY_SCORE self = (C2077_GC_PUSH_FAIR_PLAY_SCORE)LuaObject.checkSelf(l);
            int isMatch;
            checkType(l, 2, out isMatch);
            self.isMatch = isMatch;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// leftScore, score and maxScore are independent fields: each getter pushes only its own value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_leftScore(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_PUSH_FAIR_PLAY_SCORE self = (C2077_GC_PUSH_FAIR_PLAY_SCORE)LuaObject.checkSelf(l);
            pushValue(l, self.leftScore);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_leftScore(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_PUSH_FAIR_PLAY_SCORE self = (C2077_GC_PUSH_FAIR_PLAY_SCORE)LuaObject.checkSelf(l);
            int leftScore;
            checkType(l, 2, out leftScore);
            self.leftScore = leftScore;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_score(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_PUSH_FAIR_PLAY_SCORE self = (C2077_GC_PUSH_FAIR_PLAY_SCORE)LuaObject.checkSelf(l);
            pushValue(l, self.score);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Each score setter writes only its own field; nothing here checks that score stays within
    /// maxScore or relates leftScore to score, so any consistency depends on the code that fills
    /// the packet.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_score(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_PUSH_FAIR_PLAY_SCORE self = (C2077_GC_PUSH_FAIR_PLAY_SCORE)LuaObject.checkSelf(l);
            int score;
            checkType(l, 2, out score);
            self.score = score;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_maxScore(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_PUSH_FAIR_PLAY_SCORE self = (C2077_GC_PUSH_FAIR_PLAY_SCORE)LuaObject.checkSelf(l);
            pushValue(l, self.maxScore);
            result = 1;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// As with the other setters, a value of the wrong Lua type makes checkType fail, and the catch
    /// reports that as a Lua error; the field keeps its previous value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_maxScore(IntPtr l)
    {
        int result;
        try
        {
            C2077_GC_PUSH_FAIR_PLAY_SCORE self = (C2077_GC_PUSH_FAIR_PLAY_SCORE)LuaObject.checkSelf(l);
            int maxScore;
            checkType(l, 2, out maxScore);
            self.maxScore = maxScore;
            result = 0;
        }
        catch (Exception e)
        {
            LuaDLL.luaL_error(l, e.ToString());
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Registers six members: CmdKey read-only with the false flag, and the five data fields with
    /// both getter and setter and the true flag. createTypeMetatable must come last, after all
    /// addMember calls on the table opened by getTypeTable.
    /// </summary>
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "C2077_GC_PUSH_FAIR_PLAY_SCORE");
        addMember(l, "CmdKey", new LuaCSFunction(get_CmdKey), null, false);
        addMember(l, "status", new LuaCSFunction(get_status), new LuaCSFunction(set_status), true);
        addMember(l, "isMatch", new LuaCSFunction(get_isMatch), new LuaCSFunction(set_isMatch), true);
        addMember(l, "leftScore", new LuaCSFunction(get_leftScore), new LuaCSFunction(set_leftScore), true);
        addMember(l, "score", new LuaCSFunction(get_score), new LuaCSFunction(set_score), true);
        addMember(l, "maxScore", new LuaCSFunction(get_maxScore), new LuaCSFunction(set_maxScore), true);
        createTypeMetatable(l, new LuaCSFunction(constructor), typeof(C2077_GC_PUSH_FAIR_PLAY_SCORE), typeof(ProtocolBase));
    }
}

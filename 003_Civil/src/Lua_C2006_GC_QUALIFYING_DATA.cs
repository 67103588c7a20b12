/// <summary>
/// Exposes the C2006_GC_QUALIFYING_DATA message type to Lua scripts through SLua, so scripts can
/// create one and read or write each of its fields. reg runs once per Lua state. It opens the
/// type's table, adds one member per field backed by a static getter and setter callback, and then
/// finishes the metatable with the constructor and Net.Package.ProtocolBase as the parent type. At
/// call time, each field callback takes the target object from Lua stack slot 1, pushes or stores
/// one field, and returns how many values it pushed. Any exception becomes a Lua error. The wrapper
/// keeps no state of its own, because all data lives on the wrapped object.
/// </summary>
public class Lua_C2006_GC_QUALIFYING_DATA : SLua.LuaObject {
    /// <summary>
    /// Every callback below is static and receives the Lua state as its only argument, so an
    /// instance of this wrapper carries no data.
    /// </summary>
    public Lua_C2006_GC_QUALIFYING_DATA() {
    }
    /// <summary>
    /// The attribute marks the method as a native callback through the LuaCSFunction delegate,
    /// which ahead-of-time compiled platforms need in order to produce an entry point that Lua can
    /// call.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l) {
        try {
            // Runs when a script calls the type as a function; it reads nothing from the Lua
            // stack, so any arguments the script passes are ignored and a fresh object is built
            // each time.
            C2006_GC_QUALIFYING_DATA obj = new C2006_GC_QUALIFYING_DATA();
            // The cast to object selects the general pushValue overload, which hands Lua the new
            // object so the members added in reg can be used on it.
            SLua.LuaObject.pushValue(l, (object)obj);
            // Returning 1 tells Lua that exactly one result, the new object, sits on top of the
            // stack.
            return 1;
        } catch (System.Exception e) {
            // luaL_error raises a Lua error whose message is the exception's full ToString text,
            // stack trace included, so the calling script sees the failure rather than a missing
            // result.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            // This return exists only because C# requires every path to yield a value; it reports
            // zero results.
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_CmdKey(System.IntPtr l) {
        try {
            // The pushed value is a literal, not a field, so unlike every other getter this one
            // calls no checkSelf and cannot fail for lack of an object in slot 1.
            SLua.LuaObject.pushValue(l, 20061022);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_status(System.IntPtr l) {
        try {
            // checkSelf takes the object the member was indexed on from slot 1; if it is not a
            // C2006_GC_QUALIFYING_DATA the cast throws and the catch below turns that into a Lua
            // error.
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            // status is a short and reaches Lua as an ordinary number, so scripts cannot tell it
            // apart from the int fields.
            SLua.LuaObject.pushValue(l, self.status);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_status(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            short value;
            // Slot 2 holds the assigned value; checkType converts it to short, and if it cannot,
            // the failure happens here, before the field is written, leaving status unchanged.
            SLua.LuaObject.checkType(l, 2, out value);
            self.status = value;
            // A setter leaves nothing on the stack, so it reports 0 results; the assignment in Lua
            // produces no value.
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_score(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            // Reading obj.score in Lua lands here; the current int is pushed and the 1 below makes
            // the expression evaluate to that single number.
            SLua.LuaObject.pushValue(l, self.score);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_score(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            int value;
            // For example, the Lua statement obj.score = 120 arrives with obj in slot 1 and 120 in
            // slot 2; checkType reads 120 into value and the next line stores it.
            SLua.LuaObject.checkType(l, 2, out value);
            self.score = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_rank(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            // rank is read straight from the field with no range check, so whatever was last
            // stored, by Lua or by C#, is what scripts see.
            SLua.LuaObject.pushValue(l, self.rank);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_rank(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            int value;
            // The assigned rank is stored as given; no bounds are enforced, so a negative or zero
            // rank is accepted.
            SLua.LuaObject.checkType(l, 2, out value);
            self.rank = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_wins(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.wins);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_wins(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            int value;
            // wins follows the same pattern: convert slot 2 to int, then overwrite the field, with
            // no link to any other count.
            SLua.LuaObject.checkType(l, 2, out value);
            self.wins = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_woodCDTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            // woodCDTime is a long, like the other fields ending in ResetTime, while the count
            // fields are int.
            SLua.LuaObject.pushValue(l, self.woodCDTime);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_woodCDTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            long value;
            // Reading into a long here, rather than an int, keeps the setter's type matched to the
            // field, so large time values assigned from Lua are not narrowed on the way in.
            SLua.LuaObject.checkType(l, 2, out value);
            self.woodCDTime = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_woodResetTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.woodResetTime);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_woodResetTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            long value;
            SLua.LuaObject.checkType(l, 2, out value);
            // The two wood time fields are independent; setting one never touches the other.
            self.woodResetTime = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_curWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            // curWinNum and nextWinNum are separate fields; nothing here derives one from the
            // other, so scripts that need them consistent must set both.
            SLua.LuaObject.pushValue(l, self.curWinNum);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_curWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            int value;
            SLua.LuaObject.checkType(l, 2, out value);
            // The value is stored exactly as converted, with no comparison against nextWinNum.
            self.curWinNum = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_nextWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.nextWinNum);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_nextWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            int value;
            SLua.LuaObject.checkType(l, 2, out value);
            self.nextWinNum = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_cwtbResetTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            // cwtbResetTime is pushed as a long like the other time fields.
            SLua.LuaObject.pushValue(l, self.cwtbResetTime);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_cwtbResetTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            long value;
            SLua.LuaObject.checkType(l, 2, out value);
            // Stored as a long, so the full range that the field allows passes through unchanged.
            self.cwtbResetTime = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_goldWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            // goldWinNum and goldMaxWinNum are kept as two plain fields; the getter does not clamp
            // the first to the second.
            SLua.LuaObject.pushValue(l, self.goldWinNum);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_goldWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            int value;
            SLua.LuaObject.checkType(l, 2, out value);
            // No check keeps goldWinNum at or below goldMaxWinNum; Lua can store any int here.
            self.goldWinNum = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_goldMaxWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.goldMaxWinNum);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_goldMaxWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            int value;
            SLua.LuaObject.checkType(l, 2, out value);
            // Changing the maximum does not adjust goldWinNum, so lowering it can leave goldWinNum
            // above the new limit.
            self.goldMaxWinNum = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_goldGainNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.goldGainNum);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_goldGainNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            int value;
            SLua.LuaObject.checkType(l, 2, out value);
            // goldGainNum is likewise set on its own, with no check against goldMaxGainNum.
            self.goldGainNum = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_goldMaxGainNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            SLua.LuaObject.pushValue(l, self.goldMaxGainNum);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_goldMaxGainNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            int value;
            SLua.LuaObject.checkType(l, 2, out value);
            // Same as the other maxima: the stored limit is not applied to goldGainNum by this
            // binding.
            self.goldMaxGainNum = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_isGoldPeriodTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            // The field is an int, so Lua receives a number here, not a boolean.
            SLua.LuaObject.pushValue(l, self.isGoldPeriodTime);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_isGoldPeriodTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            int value;
            // Because the target is int, scripts assign a number to isGoldPeriodTime; checkType
            // converts slot 2 as an int, not as a boolean.
            SLua.LuaObject.checkType(l, 2, out value);
            self.isGoldPeriodTime = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_cbResetTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            // cbResetTime is the last of the long time fields and is pushed unchanged.
            SLua.LuaObject.pushValue(l, self.cbResetTime);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_cbResetTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            long value;
            SLua.LuaObject.checkType(l, 2, out value);
            // Stored as a long without conversion to any other unit.
            self.cbResetTime = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_id(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            // id is pushed like any other int field; the binding gives it no special treatment.
            SLua.LuaObject.pushValue(l, self.id);
            return 1;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_id(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_DATA self = (C2006_GC_QUALIFYING_DATA)SLua.LuaObject.checkSelf(l);
            int value;
            SLua.LuaObject.checkType(l, 2, out value);
            // id has a setter like every other field, so Lua can overwrite it on an existing
            // object.
            self.id = value;
            return 0;
        } catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    public static void reg(System.IntPtr l) {
        // getTypeTable opens the table that the addMember calls below fill, and
        // createTypeMetatable at the end completes it; members must be added between these two
        // calls.
        SLua.LuaObject.getTypeTable(l, "C2006_GC_QUALIFYING_DATA");
        // CmdKey gets a null setter, so it is read-only from Lua, and it passes false where every
        // field member passes true, which matches a getter that never reads an instance.
        SLua.LuaObject.addMember(l, "CmdKey", new LuaInterface.LuaCSFunction(get_CmdKey), (LuaInterface.LuaCSFunction)null, false);
        // Each field member pairs its getter with its setter and passes true, so reads and writes
        // go through checkSelf on the object being indexed.
        SLua.LuaObject.addMember(l, "status", new LuaInterface.LuaCSFunction(get_status), new LuaInterface.LuaCSFunction(set_status), true);
        SLua.LuaObject.addMember(l, "score", new LuaInterface.LuaCSFunction(get_score), new LuaInterface.LuaCSFunction(set_score), true);
        SLua.LuaObject.addMember(l, "rank", new LuaInterface.LuaCSFunction(get_rank), new LuaInterface.LuaCSFunction(set_rank), true);
        SLua.LuaObject.addMember(l, "wins", new LuaInterface.LuaCSFunction(get_wins), new LuaInterface.LuaCSFunction(set_wins), true);
        SLua.LuaObject.addMember(l, "woodCDTime", new LuaInterface.LuaCSFunction(get_woodCDTime), new LuaInterface.LuaCSFunction(set_woodCDTime), true);
        SLua.LuaObject.addMember(l, "woodResetTime", new LuaInterface.LuaCSFunction(get_woodResetTime), new LuaInterface.LuaCSFunction(set_woodResetTime), true);
        SLua.LuaObject.addMember(l, "curWinNum", new LuaInterface.LuaCSFunction(get_curWinNum), new LuaInterface.LuaCSFunction(set_curWinNum), true);
        SLua.LuaObject.addMember(l, "nextWinNum", new LuaInterface.LuaCSFunction(get_nextWinNum), new LuaInterface.LuaCSFunction(set_nextWinNum), true);
        SLua.LuaObject.addMember(l, "cwtbResetTime", new LuaInterface.LuaCSFunction(get_cwtbResetTime), new LuaInterface.LuaCSFunction(set_cwtbResetTime), true);
        SLua.LuaObject.addMember(l, "goldWinNum", new LuaInterface.LuaCSFunction(get_goldWinNum), new LuaInterface.LuaCSFunction(set_goldWinNum), true);
        SLua.LuaObject.addMember(l, "goldMaxWinNum", new LuaInterface.LuaCSFunction(get_goldMaxWinNum), new LuaInterface.LuaCSFunction(set_goldMaxWinNum), true);
        SLua.LuaObject.addMember(l, "goldGainNum", new LuaInterface.LuaCSFunction(get_goldGainNum), new LuaInterface.LuaCSFunction(set_goldGainNum), true);
        SLua.LuaObject.addMember(l, "goldMaxGainNum", new LuaInterface.LuaCSFunction(get_goldMaxGainNum), new LuaInterface.LuaCSFunction(set_goldMaxGainNum), true);
        SLua.LuaObject.addMember(l, "isGoldPeriodTime", new LuaInterface.LuaCSFunction(get_isGoldPeriodTime), new LuaInterface.LuaCSFunction(set_isGoldPeriodTime), true);
        SLua.LuaObject.addMember(l, "cbResetTime", new LuaInterface.LuaCSFunction(get_cbResetTime), new LuaInterface.LuaCSFunction(set_cbResetTime), true);
        SLua.LuaObject.addMember(l, "id", new LuaInterface.LuaCSFunction(get_id), new LuaInterface.LuaCSFunction(set_id), true);
        // Registers constructor as what runs when Lua calls the type and binds the table to the C#
        // type. It names Net.Package.ProtocolBase as the parent, so this must run after the table
        // is filled above.
        SLua.LuaObject.createTypeMetatable(l, new LuaInterface.LuaCSFunction(constructor), typeof(C2006_GC_QUALIFYING_DATA), typeof(Net.Package.ProtocolBase));
    }
}

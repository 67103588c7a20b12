/// <summary>
/// Exposes C2006_GC_QUALIFYING_INFO objects to Lua through SLua. Each static method is a
/// Lua-callable callback that reads or writes one field of the wrapped instance; there is also a
/// constructor and a static CmdKey getter. reg must run against a Lua state before Lua can use the
/// type: it binds every getter and setter pair under a Lua-visible name, then builds the metatable
/// with Net.Package.ProtocolBase as the base type. At call time the object sits at stack index 1
/// and a setter's new value at index 2. Every callback turns any exception into a Lua error rather
/// than letting it escape.
/// </summary>
public class Lua_C2006_GC_QUALIFYING_INFO : SLua.LuaObject {
    /// <summary>
    /// Every other member is static, so an instance of this wrapper carries no state that the
    /// bindings depend on.
    /// </summary>
    public Lua_C2006_GC_QUALIFYING_INFO() {}

    /// <summary>
    /// MonoPInvokeCallback marks the method so it can be handed to native Lua as a function
    /// pointer, which ahead-of-time compiled runtimes need for callbacks coming from native code;
    /// every callback below carries it for the same reason.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO o;
            o = new C2006_GC_QUALIFYING_INFO();
            // pushValue wraps the new object for Lua, and the return of 1 tells Lua that exactly
            // one value was left on the stack as the call's result.
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e) {
            // luaL_error raises a Lua error whose message is the exception's ToString text, stack
            // trace included. In standard Lua this call does not return; the following return 0
            // exists because C# needs every path of an int method to yield a value.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_CmdKey(System.IntPtr l) {
        try {
            // The number is written into this binding itself and is not read from the message
            // object, so Lua sees exactly this value no matter what the instance holds.
            pushValue(l, 20061002);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_status(System.IntPtr l) {
        try {
            // checkSelf takes the receiver at stack index 1. If that value is not a
            // C2006_GC_QUALIFYING_INFO, the cast throws InvalidCastException, and the catch turns
            // it into a Lua error instead of a crash.
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // status is an Int16 on the C# side and reaches Lua as an ordinary number.
            pushValue(l, self.status);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_status(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // The declared type of this local decides which checkType overload runs. status is the
            // only field converted as Int16; the other counters use Int32.
            System.Int16 v;
            // The field is written only after checkType returns. A value that cannot be converted
            // therefore ends the call before the assignment, and status keeps its old value.
            checkType(l, 2, out v);
            self.status = v;
            // Zero results, because a Lua field assignment expects nothing back.
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_score(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // score is pushed as a 32-bit integer value, the same way as rank, wins, maxRankId and
            // the other Int32 fields below.
            pushValue(l, self.score);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_score(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            System.Int32 v;
            // A Lua number at index 2 becomes an Int32 here. As with status, a failed conversion
            // never reaches the store.
            checkType(l, 2, out v);
            self.score = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_rank(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // rank follows the same read path as score. Lua reads and writes it through obj.rank,
            // the name registered in reg.
            pushValue(l, self.rank);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_rank(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            // The assignment replaces rank outright. Nothing here compares it with maxRankId or
            // any other field, so Lua may store any Int32.
            self.rank = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_wins(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // wins is read straight from the instance. No count is derived or clamped in this
            // binding.
            pushValue(l, self.wins);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_wins(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.wins = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_maxRankId(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // maxRankId is exposed like the other counters. Any relation between it and rank is
            // left to the code that uses these values.
            pushValue(l, self.maxRankId);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_maxRankId(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.maxRankId = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_woodCDTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // woodCDTime is one of four Int64 fields in this binding, along with woodResetTime,
            // cwtbResetTime and cbResetTime.
            pushValue(l, self.woodCDTime);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_woodCDTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // Int64 here, so checkType converts the Lua value to a 64-bit integer rather than the
            // 32-bit form used by the counters.
            System.Int64 v;
            checkType(l, 2, out v);
            self.woodCDTime = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_woodResetTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // Pushed as a 64-bit integer, like woodCDTime.
            pushValue(l, self.woodResetTime);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_woodResetTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            System.Int64 v;
            checkType(l, 2, out v);
            // Stored as given. The setter does not check it against woodCDTime or any clock.
            self.woodResetTime = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_woodList(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // The whole listWood[] array goes to pushValue in one call. This binding does no
            // per-element work.
            pushValue(l, self.woodList);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_woodList(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // checkType builds a listWood[] from the Lua value at index 2, and the next line
            // replaces the field with that array as a whole.
            listWood[] v;
            checkType(l, 2, out v);
            // Only a whole-field assignment such as obj.woodList = t reaches this setter. Writing
            // into an element through the value the getter returned does not pass through here.
            self.woodList = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_cwtbResetTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // cwtbResetTime is another Int64 field, pushed the same way as the wood times.
            pushValue(l, self.cwtbResetTime);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_cwtbResetTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            System.Int64 v;
            checkType(l, 2, out v);
            self.cwtbResetTime = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_nextWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // nextWinNum is an Int32 counter pushed unchanged. This binding does not derive it
            // from curWinNum or wins.
            pushValue(l, self.nextWinNum);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_nextWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            // Stored as given. No relation to curWinNum is enforced here.
            self.nextWinNum = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_cwtbList(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // cwtbList is handed to pushValue whole, as with woodList.
            pushValue(l, self.cwtbList);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_cwtbList(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // Converted into listCwtb[], the element type of this field. A Lua value that cannot
            // be turned into that array type stops the call before the field changes.
            listCwtb[] v;
            checkType(l, 2, out v);
            self.cwtbList = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_curWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // curWinNum is read independently of nextWinNum. Each field has its own getter and
            // setter pair.
            pushValue(l, self.curWinNum);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_curWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.curWinNum = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_goldWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // Start of the gold fields: win count, max win count, gain count, max gain count,
            // period flag, reset text and list. Each is bound on its own.
            pushValue(l, self.goldWinNum);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_goldWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            // Stored without comparing it to goldMaxWinNum, so Lua may set a win count above the
            // maximum.
            self.goldWinNum = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_goldMaxWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // goldMaxWinNum is pushed as a plain Int32 like the other counters.
            pushValue(l, self.goldMaxWinNum);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_goldMaxWinNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.goldMaxWinNum = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_goldGainNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // goldGainNum is read directly from the instance and is not computed from the gold
            // list.
            pushValue(l, self.goldGainNum);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_goldGainNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            // Stored as given. It is not checked against goldMaxGainNum.
            self.goldGainNum = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_goldMaxGainNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // Pushed unchanged, as with goldMaxWinNum.
            pushValue(l, self.goldMaxGainNum);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_goldMaxGainNum(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            System.Int32 v;
            checkType(l, 2, out v);
            self.goldMaxGainNum = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_isGoldPeriodTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // isGoldPeriodTime is an Int32, not a bool, so Lua receives a number. In Lua any
            // number, including 0, counts as true in a condition, so Lua code has to compare its
            // value.
            pushValue(l, self.isGoldPeriodTime);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_isGoldPeriodTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // Converted as Int32, so Lua must assign a number here rather than true or false.
            System.Int32 v;
            checkType(l, 2, out v);
            self.isGoldPeriodTime = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_goldReset(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // goldReset is the only string field in this binding.
            pushValue(l, self.goldReset);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_goldReset(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // A Lua string at index 2 becomes a System.String here. The value is stored as is,
            // with no parsing in this binding.
            System.String v;
            checkType(l, 2, out v);
            self.goldReset = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_goldList(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // goldList is pushed as one listGold[] value, like the other arrays.
            pushValue(l, self.goldList);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_goldList(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // checkType converts the assigned Lua value into listGold[], and the field is then
            // replaced as a whole.
            listGold[] v;
            checkType(l, 2, out v);
            self.goldList = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_cbResetTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // cbResetTime is the last of the four Int64 fields.
            pushValue(l, self.cbResetTime);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_cbResetTime(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            System.Int64 v;
            checkType(l, 2, out v);
            self.cbResetTime = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_cbResetList(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // cbResetList is pushed whole, matching the other array getters.
            pushValue(l, self.cbResetList);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_cbResetList(System.IntPtr l) {
        try {
            C2006_GC_QUALIFYING_INFO self = (C2006_GC_QUALIFYING_INFO)checkSelf(l);
            // Converted into listCbReset[], and the previous array reference is dropped by the
            // assignment that follows.
            listCbReset[] v;
            checkType(l, 2, out v);
            self.cbResetList = v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    
    /// <summary>
    /// Must run against a live Lua state. getTypeTable has to come first so that every addMember
    /// call targets this type's table, and createTypeMetatable has to come last to finish it.
    /// </summary>
    public static void reg(System.IntPtr l) {
        // The name given here is the key under which the type is published to Lua.
        getTypeTable(l, "C2006_GC_QUALIFYING_INFO");
        // The false flag binds CmdKey as a static member. That matches get_CmdKey, which never
        // calls checkSelf.
        addMember(l, "CmdKey", get_CmdKey, null, false);
        // Each string is the Lua-visible name. Renaming one changes what Lua scripts must write,
        // while the C# field stays the same. The true flag makes each member per instance.
        addMember(l, "status", get_status, set_status, true);
        addMember(l, "score", get_score, set_score, true);
        addMember(l, "rank", get_rank, set_rank, true);
        addMember(l, "wins", get_wins, set_wins, true);
        addMember(l, "maxRankId", get_maxRankId, set_maxRankId, true);
        addMember(l, "woodCDTime", get_woodCDTime, set_woodCDTime, true);
        addMember(l, "woodResetTime", get_woodResetTime, set_woodResetTime, true);
        addMember(l, "woodList", get_woodList, set_woodList, true);
        addMember(l, "cwtbResetTime", get_cwtbResetTime, set_cwtbResetTime, true);
        addMember(l, "nextWinNum", get_nextWinNum, set_nextWinNum, true);
        addMember(l, "cwtbList", get_cwtbList, set_cwtbList, true);
        addMember(l, "curWinNum", get_curWinNum, set_curWinNum, true);
        addMember(l, "goldWinNum", get_goldWinNum, set_goldWinNum, true);
        addMember(l, "goldMaxWinNum", get_goldMaxWinNum, set_goldMaxWinNum, true);
        addMember(l, "goldGainNum", get_goldGainNum, set_goldGainNum, true);
        addMember(l, "goldMaxGainNum", get_goldMaxGainNum, set_goldMaxGainNum, true);
        addMember(l, "isGoldPeriodTime", get_isGoldPeriodTime, set_isGoldPeriodTime, true);
        addMember(l, "goldReset", get_goldReset, set_goldReset, true);
        addMember(l, "goldList", get_goldList, set_goldList, true);
        addMember(l, "cbResetTime", get_cbResetTime, set_cbResetTime, true);
        addMember(l, "cbResetList", get_cbResetList, set_cbResetList, true);
        // Finishes the type: constructor is what Lua calls to create an instance, and ProtocolBase
        // is passed as the base type, so lookups not found among these members can fall back to
        // the base type's members.
        createTypeMetatable(l, constructor, typeof(C2006_GC_QUALIFYING_INFO), typeof(Net.Package.ProtocolBase));
    }
}

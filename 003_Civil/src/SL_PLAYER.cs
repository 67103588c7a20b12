/// <summary>
/// The Lua bindings for C3036_GC_CITY_GET_BUY_VILATILY
/// </summary>
public class Lua_C3036_GC_CITY_GET_BUY_VILATILY : SLua.LuaObject
{
    /// <summary>
    /// Marked with MonoPInvokeCallback for the LuaCSFunction delegate so that native Lua can call
    /// this static method on ahead-of-time compiled platforms. Lua calls this constructor to build
    /// a fresh packet object, which is pushed onto the Lua stack.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            // Only the parameterless constructor is used, so fields start at their C# defaults
            // until Lua sets them.
            var o = new C3036_GC_CITY_GET_BUY_VILATILY();
            pushValue(l, o);
            // A Lua C function returns the number of values it pushed, so 1 means the caller
            // receives the new object.
            return 1;
        }
        catch (System.Exception e)
        {
            // Any managed exception becomes a Lua error carrying e.ToString(), with type, message
            // and stack trace, instead of escaping into native code.
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            // Zero results are reported if control comes back here after the error has been
            // raised.
            return 0;
        }
    }
    /// <summary>
    /// get_CmdKey never calls checkSelf and pushes a literal, so every instance, and the type
    /// itself, yields the same number.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_CmdKey(System.IntPtr l)
    {
        try
        {
            // The value is a fixed constant in the code, not read from the object.
            pushValue(l, 30361074);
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
            // checkSelf takes the object at stack index 1; the cast throws if that object is of
            // another type, and the catch below turns that into a Lua error.
            C3036_GC_CITY_GET_BUY_VILATILY self = (C3036_GC_CITY_GET_BUY_VILATILY)checkSelf(l);
            // status is a short on the C# side and reaches Lua as an ordinary number.
            pushValue(l, self.status);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// For an assignment such as msg.status = 3, Lua puts msg at stack index 1 and 3 at index 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_status(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_BUY_VILATILY self = (C3036_GC_CITY_GET_BUY_VILATILY)checkSelf(l);
            short v;
            // The value is converted into a short before it is stored; a conversion failure throws
            // and is reported through luaL_error.
            checkType(l, 2, out v);
            self.status = v;
            // The setter pushes nothing, so it returns 0 results.
            return 0;
        }
        catch (System.Exception c)
        {
            LuaInterface.LuaDLL.luaL_error(l, c.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_buyCount(System.IntPtr l)
    {
        try
        {
            // Each getter repeats the same pattern: resolve self, push one field, report one
            // result.
            C3036_GC_CITY_GET_BUY_VILATILY self = (C3036_GC_CITY_GET_BUY_VILATILY)checkSelf(l);
            pushValue(l, self.buyCount);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Tracing msg.buyCount = 5: checkSelf returns msg, checkType reads 5 from index 2 into an int,
    /// and the field becomes 5. A later read through get_buyCount pushes 5 back.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_buyCount(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_BUY_VILATILY self = (C3036_GC_CITY_GET_BUY_VILATILY)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.buyCount = v;
            return 0;
        }
        catch (System.Exception c)
        {
            LuaInterface.LuaDLL.luaL_error(l, c.ToString());
            return 0;
        }
    }
    /// <summary>
    /// reg builds the Lua view of the type. It opens the type table by name, adds each member with
    /// its getter and setter, and then creates the metatable.
    /// </summary>
    public static void reg(System.IntPtr l)
    {
        // This string is the name Lua scripts use to reach the type, so it must stay in step with
        // what those scripts expect.
        getTypeTable(l, "C3036_GC_CITY_GET_BUY_VILATILY");
        // CmdKey is given a null setter, so Lua can read it but not assign it. Its false flag
        // differs from the true used for every instance field, matching a getter that never reads
        // an instance.
        addMember(l, "CmdKey", get_CmdKey, null, false);
        // Each instance field is given both a getter and a setter, so Lua can read and write it.
        addMember(l, "status", get_status, set_status, true);
        addMember(l, "buyCount", get_buyCount, set_buyCount, true);
        // This passes the constructor and the C# type, and names Net.Package.ProtocolBase as the
        // base type, so Lua lookups on this type are linked to that base.
        createTypeMetatable(l, constructor, typeof(C3036_GC_CITY_GET_BUY_VILATILY), typeof(Net.Package.ProtocolBase));
    }
}

/// <summary>
/// The Lua bindings for C3036_GC_CITY_GET_EMBATTLE_INFO
/// </summary>
public class Lua_C3036_GC_CITY_GET_EMBATTLE_INFO : SLua.LuaObject
{
    /// <summary>
    /// This constructor follows the same pattern as the one above, building a new embattle-info
    /// packet for Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            var o = new C3036_GC_CITY_GET_EMBATTLE_INFO();
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// This packet carries a different fixed command constant from the other two classes here, and
    /// it is likewise pushed without touching any instance.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_CmdKey(System.IntPtr l)
    {
        try
        {
            pushValue(l, 30361024);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }

    /// <summary>
    /// The status getter, like the others, reads from whatever object sits at stack index 1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_status(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            pushValue(l, self.status);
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
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            short v;
            checkType(l, 2, out v);
            self.status = v;
            return 0;
        }
        catch (System.Exception c)
        {
            LuaInterface.LuaDLL.luaL_error(l, c.ToString());
            return 0;
        }
    }
    /// <summary>
    /// sword is read as an int field of the resolved instance.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_sword(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            pushValue(l, self.sword);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// The second stack slot is converted into an int before it is written into sword.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_sword(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.sword = v;
            return 0;
        }
        catch (System.Exception c)
        {
            LuaInterface.LuaDLL.luaL_error(l, c.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_strategosId(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            pushValue(l, self.strategosId);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// strategosId takes its value from stack index 2 like the other scalar setters, and it is
    /// replaced outright.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_strategosId(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.strategosId = v;
            return 0;
        }
        catch (System.Exception c)
        {
            LuaInterface.LuaDLL.luaL_error(l, c.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_leftBuyVitalityCount(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            pushValue(l, self.leftBuyVitalityCount);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// leftBuyVitalityCount accepts any value that checkType can read as an int. No range check
    /// happens here.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_leftBuyVitalityCount(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.leftBuyVitalityCount = v;
            return 0;
        }
        catch (System.Exception c)
        {
            LuaInterface.LuaDLL.luaL_error(l, c.ToString());
            return 0;
        }
    }
    /// <summary>
    /// The array reference held in the field is pushed as one value, so Lua receives a single
    /// object, not its separate elements.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_cityCardIdList(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            pushValue(l, self.cityCardIdList);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// List setters use the generic checkType&lt;T[]&gt; overload because the element type is a
    /// protocol type, not a primitive.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_cityCardIdList(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            listCityCardId[] v;
            // If the Lua value cannot be read as a listCityCardId array, the call throws and the
            // field keeps its old value.
            checkType<listCityCardId[]>(l, 2, out v);
            // The field is replaced by whatever array checkType produced, with no merging with the
            // previous contents.
            self.cityCardIdList = v;
            return 0;
        }
        catch (System.Exception c)
        {
            LuaInterface.LuaDLL.luaL_error(l, c.ToString());
            return 0;
        }
    }
    /// <summary>
    /// currCardList is handled the same way as cityCardIdList, but with listCurrCard elements.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_currCardList(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            pushValue(l, self.currCardList);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_currCardList(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            // v is declared without a value because checkType fills it through the out parameter.
            listCurrCard[] v;
            checkType<listCurrCard[]>(l, 2, out v);
            self.currCardList = v;
            return 0;
        }
        catch (System.Exception c)
        {
            LuaInterface.LuaDLL.luaL_error(l, c.ToString());
            return 0;
        }
    }
    /// <summary>
    /// holdCards is exposed as an array of listCardId.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_holdCards(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            pushValue(l, self.holdCards);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// Writing holdCards from Lua replaces the entire array field in a single step.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_holdCards(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            listCardId[] v;
            checkType<listCardId[]>(l, 2, out v);
            self.holdCards = v;
            return 0;
        }
        catch (System.Exception c)
        {
            LuaInterface.LuaDLL.luaL_error(l, c.ToString());
            return 0;
        }
    }
    /// <summary>
    /// strategosIdList is the final member registered for this type and follows the same array
    /// pattern.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_strategosIdList(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            pushValue(l, self.strategosIdList);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_strategosIdList(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_EMBATTLE_INFO self = (C3036_GC_CITY_GET_EMBATTLE_INFO)checkSelf(l);
            listStrategosId[] v;
            checkType<listStrategosId[]>(l, 2, out v);
            self.strategosIdList = v;
            return 0;
        }
        catch (System.Exception c)
        {
            LuaInterface.LuaDLL.luaL_error(l, c.ToString());
            return 0;
        }
    }
    /// <summary>
    /// This reg registers CmdKey plus eight read-write instance members. Lua sees only the names
    /// listed here, so a field added to the packet class stays hidden until it is added to this
    /// list.
    /// </summary>
    public static void reg(System.IntPtr l)
    {
        // The addMember calls fill the table that getTypeTable opened, so they must come after
        // this line and before createTypeMetatable.
        getTypeTable(l, "C3036_GC_CITY_GET_EMBATTLE_INFO");
        addMember(l, "CmdKey", get_CmdKey, null, false);
        addMember(l, "status", get_status, set_status, true);
        addMember(l, "sword", get_sword, set_sword, true);
        addMember(l, "strategosId", get_strategosId, set_strategosId, true);
        addMember(l, "leftBuyVitalityCount", get_leftBuyVitalityCount, set_leftBuyVitalityCount, true);
        addMember(l, "cityCardIdList", get_cityCardIdList, set_cityCardIdList, true);
        addMember(l, "currCardList", get_currCardList, set_currCardList, true);
        addMember(l, "holdCards", get_holdCards, set_holdCards, true);
        addMember(l, "strategosIdList", get_strategosIdList, set_strategosIdList, true);
        // This type, like the other two, is linked to Net.Package.ProtocolBase as its base.
        createTypeMetatable(l, constructor, typeof(C3036_GC_CITY_GET_EMBATTLE_INFO), typeof(Net.Package.ProtocolBase));
    }
}

/// <summary>
/// The Lua bindings for C3036_GC_CITY_GET_GOODS_LIST
/// </summary>
public class Lua_C3036_GC_CITY_GET_GOODS_LIST : SLua.LuaObject
{
    /// <summary>
    /// The constructor for the goods-list packet uses the same structure, pushing a single new
    /// object.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(System.IntPtr l)
    {
        try
        {
            var o = new C3036_GC_CITY_GET_GOODS_LIST();
            pushValue(l, o);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// This CmdKey getter also ignores the instance and pushes this class's own constant.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_CmdKey(System.IntPtr l)
    {
        try
        {
            pushValue(l, 30361050);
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
            C3036_GC_CITY_GET_GOODS_LIST self = (C3036_GC_CITY_GET_GOODS_LIST)checkSelf(l);
            pushValue(l, self.status);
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
            C3036_GC_CITY_GET_GOODS_LIST self = (C3036_GC_CITY_GET_GOODS_LIST)checkSelf(l);
            short v;
            checkType(l, 2, out v);
            self.status = v;
            return 0;
        }
        catch (System.Exception c)
        {
            LuaInterface.LuaDLL.luaL_error(l, c.ToString());
            return 0;
        }
    }
    /// <summary>
    /// myCrystal is an int field read straight from the instance.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_myCrystal(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_GOODS_LIST self = (C3036_GC_CITY_GET_GOODS_LIST)checkSelf(l);
            pushValue(l, self.myCrystal);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// For msg.myCrystal = 200, checkType reads 200 from index 2 and the field is overwritten with
    /// it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_myCrystal(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_GOODS_LIST self = (C3036_GC_CITY_GET_GOODS_LIST)checkSelf(l);
            int v;
            checkType(l, 2, out v);
            self.myCrystal = v;
            return 0;
        }
        catch (System.Exception c)
        {
            LuaInterface.LuaDLL.luaL_error(l, c.ToString());
            return 0;
        }
    }
    /// <summary>
    /// cityGoodsList is pushed as a single array value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int get_cityGoodsList(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_GOODS_LIST self = (C3036_GC_CITY_GET_GOODS_LIST)checkSelf(l);
            pushValue(l, self.cityGoodsList);
            return 1;
        }
        catch (System.Exception e)
        {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    /// <summary>
    /// The setter expects a listCityGoods array at index 2; any other Lua value makes checkType
    /// throw, which is reported as a Lua error.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    public static int set_cityGoodsList(System.IntPtr l)
    {
        try
        {
            C3036_GC_CITY_GET_GOODS_LIST self = (C3036_GC_CITY_GET_GOODS_LIST)checkSelf(l);
            listCityGoods[] v;
            checkType<listCityGoods[]>(l, 2, out v);
            self.cityGoodsList = v;
            return 0;
        }
        catch (System.Exception c)
        {
            LuaInterface.LuaDLL.luaL_error(l, c.ToString());
            return 0;
        }
    }
    /// <summary>
    /// This reg registers three writable members (status, myCrystal and cityGoodsList) alongside
    /// the read-only CmdKey.
    /// </summary>
    public static void reg(System.IntPtr l)
    {
        getTypeTable(l, "C3036_GC_CITY_GET_GOODS_LIST");
        addMember(l, "CmdKey", get_CmdKey, null, false);
        addMember(l, "status", get_status, set_status, true);
        addMember(l, "myCrystal", get_myCrystal, set_myCrystal, true);
        addMember(l, "cityGoodsList", get_cityGoodsList, set_cityGoodsList, true);
        // The metatable is created last, after every member has been added to the table.
        createTypeMetatable(l, constructor, typeof(C3036_GC_CITY_GET_GOODS_LIST), typeof(Net.Package.ProtocolBase));
    }
}

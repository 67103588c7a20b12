/*
 * Binds the listFightCard protocol class to Lua so scripts can create instances and read or write
 * six fields through properties. reg registers each field with a static getter and setter and then
 * finishes the type table with a constructor and the Net.Package.ProtocolBase parent. Getters use
 * checkSelf on stack slot 1 and push one value, returning 1. Setters convert stack slot 2 into the
 * field's exact C# type, int for five fields and byte for cardQuality, then assign it and return
 * 0. Exceptions are reported back to the script as Lua errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listFightCard : LuaObject {
  public Lua_listFightCard() {
  }
  /// <summary>
  /// Builds a new listFightCard and leaves it on the Lua stack as the single result.
  /// </summary>
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int constructor(System.IntPtr l) {
    try {
      listFightCard obj = new listFightCard();
      pushValue(l, obj);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  /// <summary>
  /// checkSelf fails when slot 1 is not a listFightCard; the catch below turns that into a Lua
  /// error instead of a crash.
  /// </summary>
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_cardId(System.IntPtr l) {
    try {
      listFightCard self = (listFightCard)checkSelf(l);

      pushValue(l, self.cardId);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_cardId(System.IntPtr l) {
    try {
      listFightCard self = (listFightCard)checkSelf(l);
      int v;

      // A failed conversion throws before the assignment, so cardId keeps its previous value.
      checkType(l, 2, out v);

      self.cardId = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_cardModelId(System.IntPtr l) {
    try {
      listFightCard self = (listFightCard)checkSelf(l);

      pushValue(l, self.cardModelId);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_cardModelId(System.IntPtr l) {
    try {
      listFightCard self = (listFightCard)checkSelf(l);
      int v;

      checkType(l, 2, out v);

      self.cardModelId = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_level(System.IntPtr l) {
    try {
      listFightCard self = (listFightCard)checkSelf(l);

      pushValue(l, self.level);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_level(System.IntPtr l) {
    try {
      listFightCard self = (listFightCard)checkSelf(l);
      int v;

      checkType(l, 2, out v);

      self.level = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_hp(System.IntPtr l) {
    try {
      listFightCard self = (listFightCard)checkSelf(l);

      pushValue(l, self.hp);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_hp(System.IntPtr l) {
    try {
      listFightCard self = (listFightCard)checkSelf(l);
      int v;

      // hp takes an int like the other numeric fields, so a script assigning a fractional number
      // relies on checkType's conversion to int.
      checkType(l, 2, out v);

      self.hp = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_att(System.IntPtr l) {
    try {
      listFightCard self = (listFightCard)checkSelf(l);

      pushValue(l, self.att);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_att(System.IntPtr l) {
    try {
      listFightCard self = (listFightCard)checkSelf(l);
      int v;

      checkType(l, 2, out v);

      self.att = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_cardQuality(System.IntPtr l) {
    try {
      listFightCard self = (listFightCard)checkSelf(l);

      pushValue(l, self.cardQuality);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_cardQuality(System.IntPtr l) {
    try {
      listFightCard self = (listFightCard)checkSelf(l);
      System.Byte v;

      // Unlike the other fields, cardQuality is read into System.Byte, so the Lua value is
      // converted to a byte rather than an int.
      checkType(l, 2, out v);

      self.cardQuality = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  /// <summary>
  /// The six addMember calls must precede createTypeMetatable, which completes the table that
  /// getTypeTable opened for listFightCard.
  /// </summary>
  static public void reg(IntPtr l) {
    getTypeTable(l, "listFightCard");
    addMember(l, "cardId", get_cardId, set_cardId, true);
    addMember(l, "cardModelId", get_cardModelId, set_cardModelId, true);
    addMember(l, "level", get_level, set_level, true);
    addMember(l, "hp", get_hp, set_hp, true);
    addMember(l, "att", get_att, set_att, true);
    addMember(l, "cardQuality", get_cardQuality, set_cardQuality, true);
    // The constructor passed here is what runs when a Lua script creates a listFightCard.
    createTypeMetatable(l, constructor, typeof(listFightCard), typeof(Net.Package.ProtocolBase));
  }
}

/*
 * Exposes the listFairPlayRoom protocol class to Lua scripts through SLua. reg builds a Lua type
 * table with six properties, each mapped to a static getter and setter, and attaches a constructor
 * so scripts can create instances. Every accessor has the same shape. checkSelf takes the C#
 * object from the first Lua stack slot. A getter pushes one field and returns 1 as its result
 * count; a setter converts stack slot 2 to the field's C# type, stores it and returns 0. Any
 * exception becomes a Lua error carrying its text instead of escaping into native code.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listFairPlayRoom : LuaObject {
  public Lua_listFairPlayRoom() {
  }
  /// <summary>
  /// MonoPInvokeCallback lets this static method be handed to native Lua as a callback, which
  /// ahead-of-time compiled Mono builds require. It returns 1 because only the new object is left
  /// on the stack.
  /// </summary>
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int constructor(System.IntPtr l) {
    try {
      listFairPlayRoom obj = new listFairPlayRoom();
      pushValue(l, obj);

      return 1;
    }
    catch (System.Exception e) {
      // Turns the exception, stack trace included through ToString, into a Lua error so the
      // failure reaches the calling script rather than crossing the native boundary.
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_type(System.IntPtr l) {
    try {
      listFairPlayRoom self = (listFairPlayRoom)checkSelf(l);

      pushValue(l, self.type);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_type(System.IntPtr l) {
    try {
      listFairPlayRoom self = (listFairPlayRoom)checkSelf(l);
      int v;

      // Slot 1 holds the object and slot 2 the assigned value. A value that cannot convert to int
      // throws before the assignment, so the field keeps its old value and the script gets a Lua
      // error.
      checkType(l, 2, out v);

      self.type = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_fairPlayDeck(System.IntPtr l) {
    try {
      listFairPlayRoom self = (listFairPlayRoom)checkSelf(l);

      pushValue(l, self.fairPlayDeck);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_fairPlayDeck(System.IntPtr l) {
    try {
      listFairPlayRoom self = (listFairPlayRoom)checkSelf(l);
      int v;

      checkType(l, 2, out v);

      self.fairPlayDeck = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_joinPlayerCount(System.IntPtr l) {
    try {
      listFairPlayRoom self = (listFairPlayRoom)checkSelf(l);

      pushValue(l, self.joinPlayerCount);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_joinPlayerCount(System.IntPtr l) {
    try {
      listFairPlayRoom self = (listFairPlayRoom)checkSelf(l);
      int v;

      checkType(l, 2, out v);

      self.joinPlayerCount = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_startTime(System.IntPtr l) {
    try {
      listFairPlayRoom self = (listFairPlayRoom)checkSelf(l);

      pushValue(l, self.startTime);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_startTime(System.IntPtr l) {
    try {
      listFairPlayRoom self = (listFairPlayRoom)checkSelf(l);
      System.String v;

      // The value is taken as a string; startTime and endTime stay as text and are not parsed into
      // dates here.
      checkType(l, 2, out v);

      self.startTime = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_endTime(System.IntPtr l) {
    try {
      listFairPlayRoom self = (listFairPlayRoom)checkSelf(l);

      pushValue(l, self.endTime);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_endTime(System.IntPtr l) {
    try {
      listFairPlayRoom self = (listFairPlayRoom)checkSelf(l);
      System.String v;

      checkType(l, 2, out v);

      self.endTime = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_fairPlayWeekList(System.IntPtr l) {
    try {
      listFairPlayRoom self = (listFairPlayRoom)checkSelf(l);

      pushValue(l, self.fairPlayWeekList);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_fairPlayWeekList(System.IntPtr l) {
    try {
      listFairPlayRoom self = (listFairPlayRoom)checkSelf(l);
      listFairPlayWeekt[] v;

      // The Lua value must convert to an array of listFairPlayWeekt, the type bound by
      // Lua_listFairPlayWeekt. The assignment swaps the whole array reference rather than editing
      // its elements.
      checkType(l, 2, out v);

      self.fairPlayWeekList = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  /// <summary>
  /// Must run on the Lua state before scripts use listFairPlayRoom. getTypeTable opens the type
  /// table, each addMember adds a named property with its getter and setter, and
  /// createTypeMetatable finishes the table, so members belong before that last call.
  /// </summary>
  static public void reg(IntPtr l) {
    getTypeTable(l, "listFairPlayRoom");
    addMember(l, "type", get_type, set_type, true);
    addMember(l, "fairPlayDeck", get_fairPlayDeck, set_fairPlayDeck, true);
    addMember(l, "joinPlayerCount", get_joinPlayerCount, set_joinPlayerCount, true);
    addMember(l, "startTime", get_startTime, set_startTime, true);
    addMember(l, "endTime", get_endTime, set_endTime, true);
    addMember(l, "fairPlayWeekList", get_fairPlayWeekList, set_fairPlayWeekList, true);
    // Passing Net.Package.ProtocolBase links this binding to that class's binding as its base
    // type.
    createTypeMetatable(l, constructor, typeof(listFairPlayRoom), typeof(Net.Package.ProtocolBase));
  }
}

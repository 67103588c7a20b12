/*
 * Binds the listFightGeneral protocol class to Lua, exposing numb, isOpen, quality and
 * generalModelId as read and write properties plus a constructor. reg opens the type table, adds
 * each property with its static getter and setter, and then finishes it with
 * Net.Package.ProtocolBase as the base type. Getters push one field from the object in stack slot
 * 1 and return 1. Setters convert stack slot 2, assign it and return 0. Three of the four fields
 * are bytes.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listFightGeneral : LuaObject {
  public Lua_listFightGeneral() {
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int constructor(System.IntPtr l) {
    try {
      listFightGeneral obj = new listFightGeneral();
      pushValue(l, obj);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_numb(System.IntPtr l) {
    try {
      listFightGeneral self = (listFightGeneral)checkSelf(l);

      pushValue(l, self.numb);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  /// <summary>
  /// numb is converted to System.Byte, not int; a failed conversion throws, skips the assignment
  /// and reaches the script as a Lua error.
  /// </summary>
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_numb(System.IntPtr l) {
    try {
      listFightGeneral self = (listFightGeneral)checkSelf(l);
      System.Byte v;

      checkType(l, 2, out v);

      self.numb = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_isOpen(System.IntPtr l) {
    try {
      listFightGeneral self = (listFightGeneral)checkSelf(l);

      pushValue(l, self.isOpen);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  /// <summary>
  /// isOpen is a byte rather than a bool, so scripts pass a number here, not a Lua boolean.
  /// </summary>
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_isOpen(System.IntPtr l) {
    try {
      listFightGeneral self = (listFightGeneral)checkSelf(l);
      System.Byte v;

      checkType(l, 2, out v);

      self.isOpen = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_quality(System.IntPtr l) {
    try {
      listFightGeneral self = (listFightGeneral)checkSelf(l);

      pushValue(l, self.quality);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  /// <summary>
  /// quality is also a byte; the same conversion and error path as numb applies.
  /// </summary>
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_quality(System.IntPtr l) {
    try {
      listFightGeneral self = (listFightGeneral)checkSelf(l);
      System.Byte v;

      checkType(l, 2, out v);

      self.quality = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_generalModelId(System.IntPtr l) {
    try {
      listFightGeneral self = (listFightGeneral)checkSelf(l);

      pushValue(l, self.generalModelId);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  /// <summary>
  /// generalModelId is the only int field in this type, so its setter reads an int from slot 2.
  /// </summary>
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_generalModelId(System.IntPtr l) {
    try {
      listFightGeneral self = (listFightGeneral)checkSelf(l);
      int v;

      checkType(l, 2, out v);

      self.generalModelId = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  /// <summary>
  /// Every addMember must come before createTypeMetatable, which completes the listFightGeneral
  /// table that getTypeTable opened.
  /// </summary>
  static public void reg(IntPtr l) {
    getTypeTable(l, "listFightGeneral");
    addMember(l, "numb", get_numb, set_numb, true);
    addMember(l, "isOpen", get_isOpen, set_isOpen, true);
    addMember(l, "quality", get_quality, set_quality, true);
    addMember(l, "generalModelId", get_generalModelId, set_generalModelId, true);
    createTypeMetatable(l, constructor, typeof(listFightGeneral), typeof(Net.Package.ProtocolBase));
  }
}

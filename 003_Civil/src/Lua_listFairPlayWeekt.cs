/*
 * Binds the listFairPlayWeekt protocol class to Lua with a constructor and one readable and
 * writable integer property, week; listFairPlayRoom.fairPlayWeekList holds arrays of this type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listFairPlayWeekt : LuaObject {
  public Lua_listFairPlayWeekt() {
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int constructor(System.IntPtr l) {
    try {
      listFairPlayWeekt obj = new listFairPlayWeekt();
      pushValue(l, obj);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_week(System.IntPtr l) {
    try {
      listFairPlayWeekt self = (listFairPlayWeekt)checkSelf(l);

      pushValue(l, self.week);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_week(System.IntPtr l) {
    try {
      listFairPlayWeekt self = (listFairPlayWeekt)checkSelf(l);
      int v;

      // Converts stack slot 2 to int; non-numeric input throws before the assignment, leaving week
      // unchanged and raising a Lua error.
      checkType(l, 2, out v);

      self.week = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  static public void reg(IntPtr l) {
    getTypeTable(l, "listFairPlayWeekt");
    addMember(l, "week", get_week, set_week, true);
    // Comes after addMember so the week property is part of the finished type table.
    createTypeMetatable(l, constructor, typeof(listFairPlayWeekt), typeof(Net.Package.ProtocolBase));
  }
}

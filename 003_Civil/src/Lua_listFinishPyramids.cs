/*
 * Binds the listFinishPyramids protocol class to Lua, giving scripts a constructor and two read
 * and write properties: modelId as an int and state as a byte. Each getter pushes one field from
 * the object in stack slot 1 and returns 1. Each setter converts slot 2 and assigns it, returning
 * 0. reg registers both properties and then completes the type table.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listFinishPyramids : LuaObject {
  public Lua_listFinishPyramids() {
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int constructor(System.IntPtr l) {
    try {
      listFinishPyramids obj = new listFinishPyramids();
      pushValue(l, obj);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_modelId(System.IntPtr l) {
    try {
      listFinishPyramids self = (listFinishPyramids)checkSelf(l);

      pushValue(l, self.modelId);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_modelId(System.IntPtr l) {
    try {
      listFinishPyramids self = (listFinishPyramids)checkSelf(l);
      int v;

      checkType(l, 2, out v);

      self.modelId = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_state(System.IntPtr l) {
    try {
      listFinishPyramids self = (listFinishPyramids)checkSelf(l);

      // state is pushed back as the byte stored on the object.
      pushValue(l, self.state);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_state(System.IntPtr l) {
    try {
      listFinishPyramids self = (listFinishPyramids)checkSelf(l);
      System.Byte v;

      // The Lua value is converted to System.Byte, not int. A failed conversion throws before the
      // assignment, so state is unchanged and the script receives a Lua error.
      checkType(l, 2, out v);

      self.state = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  static public void reg(IntPtr l) {
    getTypeTable(l, "listFinishPyramids");
    addMember(l, "modelId", get_modelId, set_modelId, true);
    addMember(l, "state", get_state, set_state, true);
    // Called after both addMember calls so modelId and state are in the finished table, with
    // Net.Package.ProtocolBase as the base binding.
    createTypeMetatable(l, constructor, typeof(listFinishPyramids), typeof(Net.Package.ProtocolBase));
  }
}

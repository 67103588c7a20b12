/*
 * Binds the listFinishMission protocol class to Lua with a constructor and one readable and
 * writable integer property, missionId. Exceptions thrown in any accessor reach the script as Lua
 * errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listFinishMission : LuaObject {
  public Lua_listFinishMission() {
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int constructor(System.IntPtr l) {
    try {
      listFinishMission obj = new listFinishMission();
      pushValue(l, obj);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_missionId(System.IntPtr l) {
    try {
      listFinishMission self = (listFinishMission)checkSelf(l);

      pushValue(l, self.missionId);

      return 1;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_missionId(System.IntPtr l) {
    try {
      listFinishMission self = (listFinishMission)checkSelf(l);
      int v;

      // Slot 2 must convert to int; otherwise the exception skips the assignment, so missionId is
      // left unchanged.
      checkType(l, 2, out v);

      self.missionId = v;

      return 0;
    }
    catch (System.Exception e) {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  static public void reg(IntPtr l) {
    getTypeTable(l, "listFinishMission");
    addMember(l, "missionId", get_missionId, set_missionId, true);
    // Finishes the type table after the missionId member is added and links it to the
    // Net.Package.ProtocolBase binding.
    createTypeMetatable(l, constructor, typeof(listFinishMission), typeof(Net.Package.ProtocolBase));
  }
}

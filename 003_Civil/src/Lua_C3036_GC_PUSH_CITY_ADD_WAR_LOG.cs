/*
 * Lets Lua scripts build a C3036_GC_PUSH_CITY_ADD_WAR_LOG message through SLua and read or replace
 * its status, logId, logTime and two array fields. Getters take the message from Lua stack slot 1
 * and push one value; setters also read slot 2 and push nothing. reg installs these callbacks, the
 * static CmdKey getter and the constructor into one Lua type table, with Net.Package.ProtocolBase
 * as the parent type.
 */
using System;
using LuaInterface;
using SLua;

using Object = UnityEngine.Object;

/// <summary>
/// All bindings are static, so the instance constructor has nothing to set up.
/// </summary>
public class Lua_C3036_GC_PUSH_CITY_ADD_WAR_LOG : LuaObject {

  public Lua_C3036_GC_PUSH_CITY_ADD_WAR_LOG()
  {
  }
/// <summary>
/// When Lua calls the type, it gets a new message with default field values. Returning 1 tells Lua
/// that one result, the pushed object, is on the stack.
/// </summary>
[MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int constructor(System.IntPtr l)
  {
    try
    {
		C3036_GC_PUSH_CITY_ADD_WAR_LOG obj = new C3036_GC_PUSH_CITY_ADD_WAR_LOG();
      pushValue(l, obj);
      return 1;
    }
    catch (System.Exception e)
    {
      // Errors inside any callback, such as checkSelf finding an object of another type in slot 1,
      // are reported to Lua here with the full exception text.
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_CmdKey(System.IntPtr l)
  {
    try
    {
      // Reads the class-level CmdKey, so no instance is taken from the stack.
      pushValue(l, C3036_GC_PUSH_CITY_ADD_WAR_LOG.CmdKey);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_status(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_WAR_LOG self=(C3036_GC_PUSH_CITY_ADD_WAR_LOG)checkSelf(l);
      pushValue(l,self.status);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_status(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_WAR_LOG self=(C3036_GC_PUSH_CITY_ADD_WAR_LOG)checkSelf(l);
      short v;
      checkType(l,2,out v);
      self.status=v;
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_logId(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_WAR_LOG self=(C3036_GC_PUSH_CITY_ADD_WAR_LOG)checkSelf(l);
      pushValue(l,self.logId);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_logId(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_WAR_LOG self=(C3036_GC_PUSH_CITY_ADD_WAR_LOG)checkSelf(l);
      // logId is a 32-bit int, while logTime below is a 64-bit long.
      int v;
      checkType(l,2,out v);
      self.logId=v;
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_logTime(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_WAR_LOG self=(C3036_GC_PUSH_CITY_ADD_WAR_LOG)checkSelf(l);
      pushValue(l,self.logTime);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_logTime(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_WAR_LOG self=(C3036_GC_PUSH_CITY_ADD_WAR_LOG)checkSelf(l);
      long v;
      checkType(l,2,out v);
      self.logTime=v;
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_textParamsMap(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_WAR_LOG self=(C3036_GC_PUSH_CITY_ADD_WAR_LOG)checkSelf(l);
      pushValue(l,self.textParamsMap);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_textParamsMap(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_WAR_LOG self=(C3036_GC_PUSH_CITY_ADD_WAR_LOG)checkSelf(l);
      // checkType converts the Lua value in slot 2 into a whole mapTextParams array. The
      // assignment then replaces the field's array reference rather than merging into it, so
      // msg.textParamsMap = t swaps in the array built from t.
      mapTextParams[] v;
      checkType(l,2,out v);
      self.textParamsMap=v;
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_rewardList(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_WAR_LOG self=(C3036_GC_PUSH_CITY_ADD_WAR_LOG)checkSelf(l);
      pushValue(l,self.rewardList);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_rewardList(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_WAR_LOG self=(C3036_GC_PUSH_CITY_ADD_WAR_LOG)checkSelf(l);
      // The same rule as textParamsMap applies: the RewardList array read from slot 2 replaces the
      // existing reference in full.
      RewardList[] v;
      checkType(l,2,out v);
      self.rewardList=v;
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  /// <summary>
  /// getTypeTable opens the table that the addMember calls fill, and createTypeMetatable finishes
  /// it, so that order must stay. A field left out here cannot be reached from Lua.
  /// </summary>
  static public void reg(IntPtr l) {
	getTypeTable(l,"C3036_GC_PUSH_CITY_ADD_WAR_LOG");
    // A null setter plus false makes CmdKey read-only and static on the type.
    addMember(l,"CmdKey",get_CmdKey,null,false);
    addMember(l,"status",get_status,set_status,true);
    addMember(l,"logId",get_logId,set_logId,true);
    addMember(l,"logTime",get_logTime,set_logTime,true);
    addMember(l,"textParamsMap",get_textParamsMap,set_textParamsMap,true);
    addMember(l,"rewardList",get_rewardList,set_rewardList,true);
	createTypeMetatable(l,constructor, typeof(C3036_GC_PUSH_CITY_ADD_WAR_LOG),typeof(Net.Package.ProtocolBase));
  }
}

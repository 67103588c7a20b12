/*
 * Lets Lua scripts create a C3036_GC_PUSH_CITY_ADD_PLAYER message and read or write its fields
 * through SLua. Each field has a static get_ and set_ callback. Both take the message object from
 * Lua stack slot 1, and setters also take the new value from slot 2. reg must be called on a Lua
 * state to install these callbacks, the static CmdKey getter and the constructor into one type
 * table. Every callback wraps its work in try/catch, so a C# exception comes back to Lua as a Lua
 * error instead of crossing the native call boundary.
 */
using System;
using LuaInterface;
using SLua;

using Object = UnityEngine.Object;

/// <summary>
/// Holds no state: every binding is a static method, and SLua reaches them only through the
/// delegates that reg registers.
/// </summary>
public class Lua_C3036_GC_PUSH_CITY_ADD_PLAYER : LuaObject {

  public Lua_C3036_GC_PUSH_CITY_ADD_PLAYER()
  {
  }
/// <summary>
/// Runs when Lua calls the type as a function. It builds a message with default field values and
/// pushes it, and the 1 returned tells Lua that one result is on its stack. MonoPInvokeCallback
/// lets native code call these static methods in ahead-of-time compiled builds.
/// </summary>
[MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int constructor(System.IntPtr l)
  {
    try
    {
		C3036_GC_PUSH_CITY_ADD_PLAYER obj = new C3036_GC_PUSH_CITY_ADD_PLAYER();
      pushValue(l, obj);
      return 1;
    }
    catch (System.Exception e)
    {
      // Turns the exception text, stack trace included through ToString, into a Lua error; the 0
      // below means no results were pushed.
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }

  /// <summary>
  /// A static member: it reads the class-level CmdKey without needing an instance, so it ignores
  /// any object on the stack.
  /// </summary>
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_CmdKey(System.IntPtr l)
  {
    try
    {
      pushValue(l, C3036_GC_PUSH_CITY_ADD_PLAYER.CmdKey);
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
      // checkSelf takes the object at stack slot 1, the receiver of msg.status. If that object is
      // not this message type, the cast throws and the catch reports it as a Lua error.
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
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
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      short v;
      // Slot 2 holds the value on the right of the assignment. For msg.status = 3 the stack is
      // [msg, 3], so v becomes 3 and is stored; checkType converts it to short to match the
      // field's type.
      checkType(l,2,out v);
      self.status=v;
      // A setter leaves nothing on the stack for Lua, so it reports 0 results.
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_playerId(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      pushValue(l,self.playerId);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_playerId(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      // playerId and gangId are read as 64-bit long, unlike the 32-bit int used for the icon,
      // colour and level fields.
      long v;
      checkType(l,2,out v);
      self.playerId=v;
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_gangId(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      pushValue(l,self.gangId);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_gangId(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      long v;
      checkType(l,2,out v);
      self.gangId=v;
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_gangName(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      pushValue(l,self.gangName);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_gangName(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      // A string from Lua arrives through checkType as a C# string and replaces the field
      // outright.
      string v;
      checkType(l,2,out v);
      self.gangName=v;
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_gangIcon(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      pushValue(l,self.gangIcon);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_gangIcon(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      int v;
      checkType(l,2,out v);
      self.gangIcon=v;
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_gangColor(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      pushValue(l,self.gangColor);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_gangColor(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      int v;
      checkType(l,2,out v);
      self.gangColor=v;
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_name(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      pushValue(l,self.name);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_name(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      string v;
      checkType(l,2,out v);
      self.name=v;
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_iconId(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      pushValue(l,self.iconId);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_iconId(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      int v;
      checkType(l,2,out v);
      self.iconId=v;
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_level(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      pushValue(l,self.level);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_level(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      int v;
      checkType(l,2,out v);
      self.level=v;
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int get_isBattle(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      pushValue(l,self.isBattle);
      return 1;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  [MonoPInvokeCallback(typeof(LuaCSFunction))]
  public static int set_isBattle(System.IntPtr l)
  {
    try
    {
      C3036_GC_PUSH_CITY_ADD_PLAYER self=(C3036_GC_PUSH_CITY_ADD_PLAYER)checkSelf(l);
      // isBattle is a byte rather than a bool, so Lua reads and writes it as a number, not as true
      // or false.
      byte v;
      checkType(l,2,out v);
      self.isBattle=v;
      return 0;
    }
    catch (System.Exception e)
    {
      LuaDLL.luaL_error(l, e.ToString());
      return 0;
    }
  }
  /// <summary>
  /// Fills the Lua type table for this message. Each addMember pairs a Lua field name with its
  /// getter and setter, so msg.level in Lua dispatches to get_level or set_level. getTypeTable must
  /// run first because the addMember calls fill the table it pushes, and createTypeMetatable
  /// finishes that table.
  /// </summary>
  static public void reg(IntPtr l) {
	getTypeTable(l,"C3036_GC_PUSH_CITY_ADD_PLAYER");
    // The null setter makes CmdKey read-only from Lua, and false registers it as a static member
    // of the type rather than a per-object field.
    addMember(l,"CmdKey",get_CmdKey,null,false);
    // true marks an instance member, reached through a message object.
    addMember(l,"status",get_status,set_status,true);
    addMember(l,"playerId",get_playerId,set_playerId,true);
    addMember(l,"gangId",get_gangId,set_gangId,true);
    addMember(l,"gangName",get_gangName,set_gangName,true);
    addMember(l,"gangIcon",get_gangIcon,set_gangIcon,true);
    addMember(l,"gangColor",get_gangColor,set_gangColor,true);
    addMember(l,"name",get_name,set_name,true);
    addMember(l,"iconId",get_iconId,set_iconId,true);
    addMember(l,"level",get_level,set_level,true);
    addMember(l,"isBattle",get_isBattle,set_isBattle,true);
	// Installs the constructor callback for calls to the type and names Net.Package.ProtocolBase
	// as the parent type, linking this table to the one registered for that base class.
	createTypeMetatable(l,constructor, typeof(C3036_GC_PUSH_CITY_ADD_PLAYER),typeof(Net.Package.ProtocolBase));
  }
}

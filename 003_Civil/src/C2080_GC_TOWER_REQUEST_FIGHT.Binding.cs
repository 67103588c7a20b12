/*
 * Exposes C2080_GC_TOWER_REQUEST_FIGHT to Lua through SLua, with a constructor, the constant
 * CmdKey, and read/write access to status, level and difficulty. A getter pulls the object from
 * Lua stack slot 1 and returns one value; a setter also reads slot 2, stores it in the matching
 * field, and returns nothing. reg must run in a Lua state before scripts use these names, and it
 * links the type to ProtocolBase. Each callback catches C# exceptions and turns them into Lua
 * errors.
 */
using SLua;
using System;
public class Lua_C2080_GC_TOWER_REQUEST_FIGHT : LuaObject {
 public Lua_C2080_GC_TOWER_REQUEST_FIGHT() {}
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int constructor(System.IntPtr l) {
 try {
 C2080_GC_TOWER_REQUEST_FIGHT o = new C2080_GC_TOWER_REQUEST_FIGHT();
 // The return of 1 reports the single pushed object to Lua.
 pushValue(l,o);
 return 1;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int get_CmdKey(System.IntPtr l) {
 try {
 // The constant is pushed directly, so no object is needed to read CmdKey.
 pushValue(l,20801012);
 return 1;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int get_status(System.IntPtr l) {
 try {
 // checkSelf takes the object from the first Lua argument; if it is a different type, the cast
 // fails and the catch block reports it to Lua.
 C2080_GC_TOWER_REQUEST_FIGHT self=(C2080_GC_TOWER_REQUEST_FIGHT)checkSelf(l);
 pushValue(l,self.status);
 return 1;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int set_status(System.IntPtr l) {
 try {
 C2080_GC_TOWER_REQUEST_FIGHT self=(C2080_GC_TOWER_REQUEST_FIGHT)checkSelf(l);
 System.Int16 v;
 // Only status is read as Int16; level and difficulty are read as Int32.
 checkType(l,2,out v);
 self.status=v;
 return 0;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int get_level(System.IntPtr l) {
 try {
 C2080_GC_TOWER_REQUEST_FIGHT self=(C2080_GC_TOWER_REQUEST_FIGHT)checkSelf(l);
 pushValue(l,self.level);
 return 1;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int set_level(System.IntPtr l) {
 try {
 C2080_GC_TOWER_REQUEST_FIGHT self=(C2080_GC_TOWER_REQUEST_FIGHT)checkSelf(l);
 System.Int32 v;
 checkType(l,2,out v);
 self.level=v;
 return 0;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int get_difficulty(System.IntPtr l) {
 try {
 C2080_GC_TOWER_REQUEST_FIGHT self=(C2080_GC_TOWER_REQUEST_FIGHT)checkSelf(l);
 pushValue(l,self.difficulty);
 return 1;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int set_difficulty(System.IntPtr l) {
 try {
 C2080_GC_TOWER_REQUEST_FIGHT self=(C2080_GC_TOWER_REQUEST_FIGHT)checkSelf(l);
 System.Int32 v;
 checkType(l,2,out v);
 // For example, f.difficulty = 2 in Lua arrives with f in slot 1 and 2 in slot 2; 2 is stored here
 // as given, with no range check.
 self.difficulty=v;
 // Returns 0 because the setter leaves no values on the Lua stack.
 return 0;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 public static void reg(IntPtr l) {
 // This opens the table the addMember calls below populate, so it has to come before them.
 getTypeTable(l,"C2080_GC_TOWER_REQUEST_FIGHT");
 // The null setter keeps CmdKey read-only, and the false flag sets it apart from the three
 // per-object properties.
 addMember(l,"CmdKey",get_CmdKey,null,false);
 addMember(l,"status",get_status,set_status,true);
 addMember(l,"level",get_level,set_level,true);
 addMember(l,"difficulty",get_difficulty,set_difficulty,true);
 // Must run after every member is added. It completes the type, attaches constructor, and sets
 // ProtocolBase as the parent.
 createTypeMetatable(l,constructor, typeof(C2080_GC_TOWER_REQUEST_FIGHT),typeof(Net.Package.ProtocolBase));
 }
}

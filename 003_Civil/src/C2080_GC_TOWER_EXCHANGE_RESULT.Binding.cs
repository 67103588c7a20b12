/*
 * Makes C2080_GC_TOWER_EXCHANGE_RESULT usable from Lua through SLua: scripts can build one, read
 * its constant CmdKey, and get or set status, level and klasse. Lua invokes each static callback
 * with the target object in the first stack slot and, for a setter, the value to store in the
 * second. reg must be called once for each Lua state to publish the member names, with
 * ProtocolBase as the parent type. Exceptions are caught in every callback and passed on as Lua
 * errors.
 */
using SLua;
using System;
public class Lua_C2080_GC_TOWER_EXCHANGE_RESULT : LuaObject {
 public Lua_C2080_GC_TOWER_EXCHANGE_RESULT() {}
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int constructor(System.IntPtr l) {
 try {
 C2080_GC_TOWER_EXCHANGE_RESULT o = new C2080_GC_TOWER_EXCHANGE_RESULT();
 // Only the new object is left on the stack, so the method returns 1.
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
 // No instance is read here, so CmdKey gives the same constant no matter which object it is read
 // through.
 pushValue(l,20801008);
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
 // If the first argument is not this message type, the cast throws and the catch block turns that
 // into a Lua error.
 C2080_GC_TOWER_EXCHANGE_RESULT self=(C2080_GC_TOWER_EXCHANGE_RESULT)checkSelf(l);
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
 C2080_GC_TOWER_EXCHANGE_RESULT self=(C2080_GC_TOWER_EXCHANGE_RESULT)checkSelf(l);
 System.Int16 v;
 // status takes a 16-bit value, unlike level and klasse, which are read as 32-bit integers.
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
 C2080_GC_TOWER_EXCHANGE_RESULT self=(C2080_GC_TOWER_EXCHANGE_RESULT)checkSelf(l);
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
 C2080_GC_TOWER_EXCHANGE_RESULT self=(C2080_GC_TOWER_EXCHANGE_RESULT)checkSelf(l);
 System.Int32 v;
 checkType(l,2,out v);
 // For example, r.level = 3 in Lua reaches this point with r in slot 1 and 3 in slot 2; the field
 // becomes 3 and the method returns 0 because it pushes nothing.
 self.level=v;
 return 0;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int get_klasse(System.IntPtr l) {
 try {
 C2080_GC_TOWER_EXCHANGE_RESULT self=(C2080_GC_TOWER_EXCHANGE_RESULT)checkSelf(l);
 pushValue(l,self.klasse);
 return 1;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int set_klasse(System.IntPtr l) {
 try {
 C2080_GC_TOWER_EXCHANGE_RESULT self=(C2080_GC_TOWER_EXCHANGE_RESULT)checkSelf(l);
 System.Int32 v;
 checkType(l,2,out v);
 // Stored as Int32, the same as level.
 self.klasse=v;
 return 0;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 public static void reg(IntPtr l) {
 // Opens the type table that the addMember calls below fill in, so it must come before them.
 getTypeTable(l,"C2080_GC_TOWER_EXCHANGE_RESULT");
 // The null setter makes CmdKey read-only from Lua, and the false flag separates it from the
 // per-object members registered with true.
 addMember(l,"CmdKey",get_CmdKey,null,false);
 addMember(l,"status",get_status,set_status,true);
 addMember(l,"level",get_level,set_level,true);
 addMember(l,"klasse",get_klasse,set_klasse,true);
 // This call closes registration: it attaches constructor and links the type to ProtocolBase, so
 // it has to stay after the members.
 createTypeMetatable(l,constructor, typeof(C2080_GC_TOWER_EXCHANGE_RESULT),typeof(Net.Package.ProtocolBase));
 }
}

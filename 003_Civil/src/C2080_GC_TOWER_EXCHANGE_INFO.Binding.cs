/*
 * Binds the C2080_GC_TOWER_EXCHANGE_INFO message to Lua through SLua. Scripts get a constructor,
 * the constant CmdKey, and read/write access to status, level and exchangeKlasseList. Each static
 * callback finds the object in the first Lua argument and any new value in the second. reg has to
 * run in a Lua state before these names can be used there, and it registers the type under
 * ProtocolBase. A failure inside any callback is reported to Lua as an error.
 */
using SLua;
using System;
public class Lua_C2080_GC_TOWER_EXCHANGE_INFO : LuaObject {
 public Lua_C2080_GC_TOWER_EXCHANGE_INFO() {}
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int constructor(System.IntPtr l) {
 try {
 C2080_GC_TOWER_EXCHANGE_INFO o = new C2080_GC_TOWER_EXCHANGE_INFO();
 // The new object is the single result, hence the return of 1.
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
 // This value comes straight from a constant, never from an instance field.
 pushValue(l,20801006);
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
 C2080_GC_TOWER_EXCHANGE_INFO self=(C2080_GC_TOWER_EXCHANGE_INFO)checkSelf(l);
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
 C2080_GC_TOWER_EXCHANGE_INFO self=(C2080_GC_TOWER_EXCHANGE_INFO)checkSelf(l);
 System.Int16 v;
 // Argument 2 is read as Int16 to match status; level and the other number fields use Int32.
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
 C2080_GC_TOWER_EXCHANGE_INFO self=(C2080_GC_TOWER_EXCHANGE_INFO)checkSelf(l);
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
 C2080_GC_TOWER_EXCHANGE_INFO self=(C2080_GC_TOWER_EXCHANGE_INFO)checkSelf(l);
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
 public static int get_exchangeKlasseList(System.IntPtr l) {
 try {
 C2080_GC_TOWER_EXCHANGE_INFO self=(C2080_GC_TOWER_EXCHANGE_INFO)checkSelf(l);
 // The whole array is handed to Lua as one value, not element by element.
 pushValue(l,self.exchangeKlasseList);
 return 1;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int set_exchangeKlasseList(System.IntPtr l) {
 try {
 C2080_GC_TOWER_EXCHANGE_INFO self=(C2080_GC_TOWER_EXCHANGE_INFO)checkSelf(l);
 exchangeKlasseList[] v;
 // checkType turns the Lua argument into an exchangeKlasseList array. The assignment below then
 // replaces the field as a whole rather than changing its elements one by one.
 checkType(l,2,out v);
 self.exchangeKlasseList=v;
 // Setters push no results, so the count is 0.
 return 0;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 public static void reg(IntPtr l) {
 getTypeTable(l,"C2080_GC_TOWER_EXCHANGE_INFO");
 // Registered without a setter and with the false flag, so CmdKey stays read-only and is kept
 // apart from the instance properties.
 addMember(l,"CmdKey",get_CmdKey,null,false);
 addMember(l,"status",get_status,set_status,true);
 addMember(l,"level",get_level,set_level,true);
 addMember(l,"exchangeKlasseList",get_exchangeKlasseList,set_exchangeKlasseList,true);
 // Must follow every addMember call. It finishes the type table, attaches constructor, and sets
 // ProtocolBase as the parent.
 createTypeMetatable(l,constructor, typeof(C2080_GC_TOWER_EXCHANGE_INFO),typeof(Net.Package.ProtocolBase));
 }
}

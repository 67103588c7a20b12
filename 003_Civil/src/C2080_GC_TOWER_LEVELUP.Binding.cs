/*
 * Binds the C2080_GC_TOWER_LEVELUP message to Lua through SLua. Scripts can create it, read the
 * constant CmdKey, and get or set status, level and nextLevel. Each getter reads the object from
 * the first Lua argument and pushes a single value; each setter also reads a value from the second
 * argument and pushes nothing. reg publishes these callbacks under their names with ProtocolBase
 * as the parent type, and any exception raised inside a callback comes back to Lua as a Lua error.
 */
using SLua;
using System;
public class Lua_C2080_GC_TOWER_LEVELUP : LuaObject {
 public Lua_C2080_GC_TOWER_LEVELUP() {}
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int constructor(System.IntPtr l) {
 try {
 C2080_GC_TOWER_LEVELUP o = new C2080_GC_TOWER_LEVELUP();
 // This returns 1 because the new object is the one value pushed.
 pushValue(l,o);
 return 1;
 }
 catch(System.Exception e) {
 // This raises a Lua error carrying the exception text; the return 0 that follows only satisfies
 // the compiler.
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int get_CmdKey(System.IntPtr l) {
 try {
 // This pushes a constant instead of reading an instance field, so the callback never calls
 // checkSelf.
 pushValue(l,20801018);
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
 C2080_GC_TOWER_LEVELUP self=(C2080_GC_TOWER_LEVELUP)checkSelf(l);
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
 C2080_GC_TOWER_LEVELUP self=(C2080_GC_TOWER_LEVELUP)checkSelf(l);
 System.Int16 v;
 // status is read as a 16-bit integer, while level and nextLevel are 32-bit, so each setter's
 // checkType type matches its field.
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
 C2080_GC_TOWER_LEVELUP self=(C2080_GC_TOWER_LEVELUP)checkSelf(l);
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
 C2080_GC_TOWER_LEVELUP self=(C2080_GC_TOWER_LEVELUP)checkSelf(l);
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
 public static int get_nextLevel(System.IntPtr l) {
 try {
 C2080_GC_TOWER_LEVELUP self=(C2080_GC_TOWER_LEVELUP)checkSelf(l);
 pushValue(l,self.nextLevel);
 return 1;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int set_nextLevel(System.IntPtr l) {
 try {
 C2080_GC_TOWER_LEVELUP self=(C2080_GC_TOWER_LEVELUP)checkSelf(l);
 System.Int32 v;
 checkType(l,2,out v);
 // For example, lv.nextLevel = 4 in Lua passes lv in slot 1 and 4 in slot 2; the value 4 is stored
 // here without any comparison against level.
 self.nextLevel=v;
 return 0;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 public static void reg(IntPtr l) {
 // The addMember calls below fill the table opened here, so it has to come first.
 getTypeTable(l,"C2080_GC_TOWER_LEVELUP");
 // CmdKey has no setter and is flagged false, so Lua can only read it and it sits apart from the
 // instance properties.
 addMember(l,"CmdKey",get_CmdKey,null,false);
 addMember(l,"status",get_status,set_status,true);
 addMember(l,"level",get_level,set_level,true);
 addMember(l,"nextLevel",get_nextLevel,set_nextLevel,true);
 // Finishes the type once all members are added, attaching constructor and setting ProtocolBase as
 // the parent.
 createTypeMetatable(l,constructor, typeof(C2080_GC_TOWER_LEVELUP),typeof(Net.Package.ProtocolBase));
 }
}

/*
 * Lets Lua scripts create a C2080_GC_TOWER_BATTLE_RESULT message and read or write its status,
 * energyUsed, energyLeft and loseCount fields through SLua. Lua calls each static callback with
 * the bound object in stack slot 1 and, for a setter, the new value in slot 2. reg ties these
 * callbacks to member names and registers the type as a child of ProtocolBase, so it must run
 * before scripts touch the type. Any C# exception inside a callback is turned into a Lua error
 * rather than being let through to the native caller.
 */
using SLua;
using System;
public class Lua_C2080_GC_TOWER_BATTLE_RESULT : LuaObject {
 public Lua_C2080_GC_TOWER_BATTLE_RESULT() {}
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int constructor(System.IntPtr l) {
 try {
 C2080_GC_TOWER_BATTLE_RESULT o = new C2080_GC_TOWER_BATTLE_RESULT();
 pushValue(l,o);
 return 1;
 }
 catch(System.Exception e) {
 // This raises the exception text as a Lua error; the return after it is there only so the method
 // compiles.
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int get_CmdKey(System.IntPtr l) {
 try {
 // CmdKey is a fixed constant pushed without reading any object, so it does not need an instance
 // on the stack.
 pushValue(l,20801014);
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
 // checkSelf takes the C# object from the first Lua argument; if that object is some other type,
 // the cast throws and the catch block reports it as a Lua error.
 C2080_GC_TOWER_BATTLE_RESULT self=(C2080_GC_TOWER_BATTLE_RESULT)checkSelf(l);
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
 C2080_GC_TOWER_BATTLE_RESULT self=(C2080_GC_TOWER_BATTLE_RESULT)checkSelf(l);
 System.Int16 v;
 // status is read as a 16-bit integer, while the other fields here are 32-bit, so the type passed
 // to checkType has to match the field's type.
 checkType(l,2,out v);
 self.status=v;
 // A setter leaves nothing on the Lua stack, so it returns 0.
 return 0;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int get_energyUsed(System.IntPtr l) {
 try {
 C2080_GC_TOWER_BATTLE_RESULT self=(C2080_GC_TOWER_BATTLE_RESULT)checkSelf(l);
 pushValue(l,self.energyUsed);
 return 1;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int set_energyUsed(System.IntPtr l) {
 try {
 C2080_GC_TOWER_BATTLE_RESULT self=(C2080_GC_TOWER_BATTLE_RESULT)checkSelf(l);
 System.Int32 v;
 checkType(l,2,out v);
 self.energyUsed=v;
 return 0;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int get_energyLeft(System.IntPtr l) {
 try {
 C2080_GC_TOWER_BATTLE_RESULT self=(C2080_GC_TOWER_BATTLE_RESULT)checkSelf(l);
 pushValue(l,self.energyLeft);
 return 1;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int set_energyLeft(System.IntPtr l) {
 try {
 C2080_GC_TOWER_BATTLE_RESULT self=(C2080_GC_TOWER_BATTLE_RESULT)checkSelf(l);
 System.Int32 v;
 checkType(l,2,out v);
 self.energyLeft=v;
 // For example, the Lua statement msg.energyLeft = 5 calls this method with msg in slot 1 and 5 in
 // slot 2; it stores 5 and pushes nothing back.
 return 0;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int get_loseCount(System.IntPtr l) {
 try {
 C2080_GC_TOWER_BATTLE_RESULT self=(C2080_GC_TOWER_BATTLE_RESULT)checkSelf(l);
 pushValue(l,self.loseCount);
 return 1;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
 public static int set_loseCount(System.IntPtr l) {
 try {
 C2080_GC_TOWER_BATTLE_RESULT self=(C2080_GC_TOWER_BATTLE_RESULT)checkSelf(l);
 System.Int32 v;
 checkType(l,2,out v);
 self.loseCount=v;
 return 0;
 }
 catch(System.Exception e) {
 LuaInterface.LuaDLL.luaL_error(l, e.ToString());
 return 0;
 }
 }
 public static void reg(IntPtr l) {
 // getTypeTable opens the table that the addMember calls below fill in, so it has to come first.
 getTypeTable(l,"C2080_GC_TOWER_BATTLE_RESULT");
 // CmdKey is given no setter, so Lua can read it but not assign it. Its false flag keeps it apart
 // from the per-object properties, which are registered with true.
 addMember(l,"CmdKey",get_CmdKey,null,false);
 addMember(l,"status",get_status,set_status,true);
 addMember(l,"energyUsed",get_energyUsed,set_energyUsed,true);
 addMember(l,"energyLeft",get_energyLeft,set_energyLeft,true);
 addMember(l,"loseCount",get_loseCount,set_loseCount,true);
 // This call runs last and finishes the type: it attaches constructor as the way Lua creates an
 // object and makes ProtocolBase the parent type.
 createTypeMetatable(l,constructor, typeof(C2080_GC_TOWER_BATTLE_RESULT),typeof(Net.Package.ProtocolBase));
 }
}

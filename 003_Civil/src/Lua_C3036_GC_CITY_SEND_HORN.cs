    /*
     * Exposes the C3036_GC_CITY_SEND_HORN packet to Lua through SLua with the same callback
     * pattern as the stronghold packet: a constructor that reads no Lua arguments, a read-only
     * CmdKey, and getter and setter pairs for status and sendHornCdEndTime, all bound by reg with
     * ProtocolBase as the parent type.
     */
    using System;
    using System.Net.Sockets;
    using LuaInterface;
    using SLua;
    using Object = System.Object;
    using Net.Package;
    using Data.Datas;
    public class Lua_C3036_GC_CITY_SEND_HORN : LuaObject {
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int constructor(IntPtr l) {
            try{
                C3036_GC_CITY_SEND_HORN o;
                o=new C3036_GC_CITY_SEND_HORN();
                pushValue(l,o);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
	    static public int get_CmdKey(IntPtr l) {
		    try {
			    // Pushed without any instance lookup, so reading it needs no packet; the number
			    // differs from the keys of the other two bindings here.
			    pushValue(l,30361062);
			    return 1;
		    }
		    catch(Exception e) {
			    LuaDLL.luaL_error(l,e.ToString());
			    return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_status(IntPtr l) {
            try {
                C3036_GC_CITY_SEND_HORN self=(C3036_GC_CITY_SEND_HORN)checkSelf(l);
                pushValue(l,self.status);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_status(IntPtr l) {
            try {
                C3036_GC_CITY_SEND_HORN self=(C3036_GC_CITY_SEND_HORN)checkSelf(l);
                System.Int16 v;
                checkType(l,2,out v);
                self.status=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_sendHornCdEndTime(IntPtr l) {
            try {
                C3036_GC_CITY_SEND_HORN self=(C3036_GC_CITY_SEND_HORN)checkSelf(l);
                pushValue(l,self.sendHornCdEndTime);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_sendHornCdEndTime(IntPtr l) {
            try {
                C3036_GC_CITY_SEND_HORN self=(C3036_GC_CITY_SEND_HORN)checkSelf(l);
                System.Int64 v;
                // sendHornCdEndTime is read as an Int64 from stack index 2 and stored unchanged;
                // this binding does no time arithmetic, so its unit and epoch are whatever the
                // script supplies.
                checkType(l,2,out v);
                self.sendHornCdEndTime=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
		/// <summary>
		/// Call once per Lua state before scripts use the type; the table opened by getTypeTable
		/// receives both addMember entries and is closed by createTypeMetatable, so new members
		/// belong between those calls.
		/// </summary>
		static public void reg(IntPtr l) {
			getTypeTable(l,"C3036_GC_CITY_SEND_HORN");
		    addMember(l,"CmdKey",get_CmdKey,null,false);
            addMember(l,"status",get_status,set_status,true);
            addMember(l,"sendHornCdEndTime",get_sendHornCdEndTime,set_sendHornCdEndTime,true);
			createTypeMetatable(l,constructor, typeof(C3036_GC_CITY_SEND_HORN),typeof(ProtocolBase));
	    }
    }

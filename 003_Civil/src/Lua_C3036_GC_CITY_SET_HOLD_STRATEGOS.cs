    /*
     * Exposes the C3036_GC_CITY_SET_HOLD_STRATEGOS packet to Lua through SLua; besides the
     * read-only CmdKey it carries a single status field, an Int16 that scripts can read and
     * assign.
     */
    using System;
    using System.Net.Sockets;
    using LuaInterface;
    using SLua;
    using Object = System.Object;
    using Net.Package;
    using Data.Datas;
    public class Lua_C3036_GC_CITY_SET_HOLD_STRATEGOS : LuaObject {
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int constructor(IntPtr l) {
            try{
                C3036_GC_CITY_SET_HOLD_STRATEGOS o;
                o=new C3036_GC_CITY_SET_HOLD_STRATEGOS();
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
			    // Pushed with no instance lookup, so scripts can read it before any packet of this
			    // type exists.
			    pushValue(l,30361022);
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
                C3036_GC_CITY_SET_HOLD_STRATEGOS self=(C3036_GC_CITY_SET_HOLD_STRATEGOS)checkSelf(l);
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
                C3036_GC_CITY_SET_HOLD_STRATEGOS self=(C3036_GC_CITY_SET_HOLD_STRATEGOS)checkSelf(l);
                System.Int16 v;
                // An assignment like `packet.status = 2` puts 2 at stack index 2, which is read as
                // an Int16 and stored on the packet found at index 1.
                checkType(l,2,out v);
                self.status=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
		/// <summary>
		/// Same registration order as the other bindings: open the type table, add CmdKey as a
		/// static member and status as an instance member, then install the constructor with
		/// ProtocolBase as parent.
		/// </summary>
		static public void reg(IntPtr l) {
			getTypeTable(l,"C3036_GC_CITY_SET_HOLD_STRATEGOS");
		    addMember(l,"CmdKey",get_CmdKey,null,false);
            addMember(l,"status",get_status,set_status,true);
			createTypeMetatable(l,constructor, typeof(C3036_GC_CITY_SET_HOLD_STRATEGOS),typeof(ProtocolBase));
	    }
    }

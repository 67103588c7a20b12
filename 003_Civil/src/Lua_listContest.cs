/*
 * Binds listContest for Lua through SLua. It exposes two int fields, contestType and isData, each
 * with a getter and setter, plus a constructor, and reg registers them all under the name
 * listContest with ProtocolBase as the parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listContest : LuaObject {
        public Lua_listContest ()
        {
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int constructor(IntPtr l)
        {
            try {
                listContest self=new listContest();
                pushValue(l,self);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }

        }

        /// <summary>
        /// The getter takes the object from stack slot 1 with checkSelf and pushes contestType as
        /// its one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_contestType(IntPtr l)
        {
            try {
                
                listContest self=(listContest)checkSelf(l);
                pushValue(l,self.contestType);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_contestType(IntPtr l)
        {
            try {
                
                
                listContest self=(listContest)checkSelf(l);
                int v;
                // The new contestType is read from slot 2 and assigned without any check against a
                // set of allowed values.
                checkType(l,2,out v);
                self.contestType = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_isData(IntPtr l)
        {
            try {
                
                // isData travels as an int in both directions, so scripts read a number here and
                // should assign a number, not a Lua boolean.
                listContest self=(listContest)checkSelf(l);
                pushValue(l,self.isData);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_isData(IntPtr l)
        {
            try {
                
                
                listContest self=(listContest)checkSelf(l);
                // Slot 2 is read as an int, and the field keeps its previous value if that read
                // fails.
                int v;
                checkType(l,2,out v);
                self.isData = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

	/// <summary>
	/// Each member is added to the open type table before createTypeMetatable closes it and
	/// attaches constructor for new listContest objects.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"listContest");
		addMember(l,"contestType",get_contestType,set_contestType,true);
		addMember(l,"isData",get_isData,set_isData,true);
		createTypeMetatable(l,constructor, typeof(listContest),typeof(Net.Package.ProtocolBase));
	}
}

/*
 * Exposes listCityWarLog to Lua through SLua. It provides an int logId, a long logTime and an
 * array textParamsMap of mapTextParams entries, each with a getter and setter, plus a constructor.
 * reg collects them into the listCityWarLog type table. Every callback catches managed exceptions
 * and raises them as Lua errors, so a bad receiver or argument stops the script call instead of
 * crashing the host.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listCityWarLog : LuaObject {
        public Lua_listCityWarLog ()
        {
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int constructor(IntPtr l)
        {
            try {
                listCityWarLog self=new listCityWarLog();
                pushValue(l,self);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }

        }

        /// <summary>
        /// The getter pulls the object from slot 1 with checkSelf and pushes logId as its one
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_logId(IntPtr l)
        {
            try {
                
                listCityWarLog self=(listCityWarLog)checkSelf(l);
                pushValue(l,self.logId);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_logId(IntPtr l)
        {
            try {
                
                
                // As in the other setters, the receiver is in slot 1 and the new value in slot 2.
                // logId changes only after both have been read.
                listCityWarLog self=(listCityWarLog)checkSelf(l);
                int v;
                checkType(l,2,out v);
                self.logId = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_logTime(IntPtr l)
        {
            try {
                
                // logTime is pushed as a long. The return value of 1 counts that single pushed
                // value.
                listCityWarLog self=(listCityWarLog)checkSelf(l);
                pushValue(l,self.logTime);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_logTime(IntPtr l)
        {
            try {
                
                
                listCityWarLog self=(listCityWarLog)checkSelf(l);
                // logTime is the only long field in this class, so slot 2 is read through the long
                // overload of checkType, not the int one used for logId.
                long v;
                checkType(l,2,out v);
                self.logTime = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_textParamsMap(IntPtr l)
        {
            try {
                
                listCityWarLog self=(listCityWarLog)checkSelf(l);
                // The whole textParamsMap array goes to Lua as one value. Reading
                // obj.textParamsMap yields a single result even when the array holds several
                // entries.
                pushValue(l,self.textParamsMap);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_textParamsMap(IntPtr l)
        {
            try {
                
                
                listCityWarLog self=(listCityWarLog)checkSelf(l);
                // Slot 2 must convert to a mapTextParams array. The assignment replaces the
                // field's array reference outright rather than adding to the existing entries.
                mapTextParams[] v;
                checkType(l,2,out v);
                self.textParamsMap = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

	/// <summary>
	/// getTypeTable must come first so that the three addMember calls have a table to fill.
	/// createTypeMetatable then completes it with the constructor.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"listCityWarLog");
		addMember(l,"logId",get_logId,set_logId,true);
		addMember(l,"logTime",get_logTime,set_logTime,true);
		addMember(l,"textParamsMap",get_textParamsMap,set_textParamsMap,true);
		// ProtocolBase is passed as the parent type, so lookups for names not registered above go
		// through that type's metatable.
		createTypeMetatable(l,constructor, typeof(listCityWarLog),typeof(Net.Package.ProtocolBase));
	}
}

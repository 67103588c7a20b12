/*
 * Binds listCitySweep for Lua through SLua. It exposes a byte field, times, and an array field,
 * rewardList, of RewardList items, each with a getter and setter, plus a constructor. reg installs
 * all of them under the name listCitySweep, with ProtocolBase as the parent type.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listCitySweep : LuaObject {
        public Lua_listCitySweep ()
        {
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int constructor(IntPtr l)
        {
            try {
                listCitySweep self=new listCitySweep();
                pushValue(l,self);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }

        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_times(IntPtr l)
        {
            try {
                
                // The object comes from stack slot 1, and times is pushed as a plain Lua number.
                listCitySweep self=(listCitySweep)checkSelf(l);
                pushValue(l,self.times);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_times(IntPtr l)
        {
            try {
                
                
                listCitySweep self=(listCitySweep)checkSelf(l);
                // times is declared as a byte, unlike the int fields in the neighbouring bindings,
                // so slot 2 is read through the byte overload of checkType.
                byte v;
                checkType(l,2,out v);
                self.times = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_rewardList(IntPtr l)
        {
            try {
                
                // The whole rewardList array is pushed as a single value, so the method reports
                // one result rather than one result per element.
                listCitySweep self=(listCitySweep)checkSelf(l);
                pushValue(l,self.rewardList);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_rewardList(IntPtr l)
        {
            try {
                
                
                listCitySweep self=(listCitySweep)checkSelf(l);
                // Slot 2 must be convertible to a RewardList array. After assignment the field
                // refers to that new array in place of the old one, and no entries are merged.
                RewardList[] v;
                checkType(l,2,out v);
                self.rewardList = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

	static public void reg(IntPtr l) {
		getTypeTable(l,"listCitySweep");
		addMember(l,"times",get_times,set_times,true);
		// Both members are registered on instances, so scripts use obj.times and obj.rewardList.
		addMember(l,"rewardList",get_rewardList,set_rewardList,true);
		createTypeMetatable(l,constructor, typeof(listCitySweep),typeof(Net.Package.ProtocolBase));
	}
}

/*
 * Binds listCityId for Lua through SLua: a constructor plus a getter and setter for its single int
 * field cityId, all installed by reg.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listCityId : LuaObject {
        public Lua_listCityId ()
        {
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int constructor(IntPtr l)
        {
            try {
                listCityId self=new listCityId();
                pushValue(l,self);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }

        }

        /// <summary>
        /// The getter takes the object from stack slot 1 and pushes cityId. It reports one result,
        /// or raises a Lua error carrying the exception text if the lookup fails.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_cityId(IntPtr l)
        {
            try {
                
                listCityId self=(listCityId)checkSelf(l);
                pushValue(l,self.cityId);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_cityId(IntPtr l)
        {
            try {
                
                
                listCityId self=(listCityId)checkSelf(l);
                int v;
                // checkType reads the new value from slot 2, since slot 1 is the object itself.
                // cityId is assigned only if that read succeeds.
                checkType(l,2,out v);
                self.cityId = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

	static public void reg(IntPtr l) {
		getTypeTable(l,"listCityId");
		// The final true makes cityId an instance member, so a script writes obj.cityId = 5 and
		// set_cityId receives obj in slot 1 and 5 in slot 2.
		addMember(l,"cityId",get_cityId,set_cityId,true);
		createTypeMetatable(l,constructor, typeof(listCityId),typeof(Net.Package.ProtocolBase));
	}
}

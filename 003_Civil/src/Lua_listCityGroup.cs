/*
 * Lets Lua scripts create a listCityGroup and read or write its one int field, group, through
 * static SLua callbacks that reg registers under the type name listCityGroup.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listCityGroup : LuaObject {
        public Lua_listCityGroup ()
        {
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int constructor(IntPtr l)
        {
            try {
                listCityGroup self=new listCityGroup();
                pushValue(l,self);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }

        }

        /// <summary>
        /// The getter reads the wrapped object from stack slot 1 and pushes group as its one
        /// result. A receiver that is not a listCityGroup fails inside the try and comes back to
        /// Lua as an error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_group(IntPtr l)
        {
            try {
                
                listCityGroup self=(listCityGroup)checkSelf(l);
                pushValue(l,self.group);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_group(IntPtr l)
        {
            try {
                
                
                listCityGroup self=(listCityGroup)checkSelf(l);
                int v;
                // Slot 2 holds the assigned value, and group is overwritten only after it has been
                // read as an int.
                checkType(l,2,out v);
                self.group = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

	static public void reg(IntPtr l) {
		getTypeTable(l,"listCityGroup");
		addMember(l,"group",get_group,set_group,true);
		// This call must follow getTypeTable and addMember because it finishes the table they
		// build. It also links listCityGroup to ProtocolBase as its parent type.
		createTypeMetatable(l,constructor, typeof(listCityGroup),typeof(Net.Package.ProtocolBase));
	}
}

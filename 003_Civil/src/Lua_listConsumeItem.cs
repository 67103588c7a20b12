/*
 * Makes listConsumeItem usable from Lua through SLua: a constructor plus getters and setters for
 * two int fields, itemModelId and number. reg registers them under the type name listConsumeItem,
 * with ProtocolBase as parent.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listConsumeItem : LuaObject {
        public Lua_listConsumeItem ()
        {
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int constructor(IntPtr l)
        {
            // The new object is created with default field values, so a script normally sets
            // itemModelId and number after construction.
            try {
                listConsumeItem self=new listConsumeItem();
                pushValue(l,self);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }

        }

        /// <summary>
        /// The getter fetches the object from stack slot 1 and pushes itemModelId. It returns 1 for
        /// the single value pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_itemModelId(IntPtr l)
        {
            try {
                
                listConsumeItem self=(listConsumeItem)checkSelf(l);
                pushValue(l,self.itemModelId);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_itemModelId(IntPtr l)
        {
            try {
                
                
                listConsumeItem self=(listConsumeItem)checkSelf(l);
                // The value read from slot 2 must be an int. If that read fails, the field is left
                // unchanged and the error reaches Lua through the catch.
                int v;
                checkType(l,2,out v);
                self.itemModelId = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_number(IntPtr l)
        {
            try {
                
                listConsumeItem self=(listConsumeItem)checkSelf(l);
                pushValue(l,self.number);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        /// <summary>
        /// A script line such as obj.number = 3 runs this setter with obj in slot 1 and 3 in slot
        /// 2, leaves number equal to 3, and pushes no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_number(IntPtr l)
        {
            try {
                
                
                listConsumeItem self=(listConsumeItem)checkSelf(l);
                int v;
                checkType(l,2,out v);
                // Any int is accepted here; the setter applies no lower or upper bound to number.
                self.number = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

	/// <summary>
	/// The getTypeTable, addMember, createTypeMetatable sequence must stay in this order, since the
	/// last call finalises the table the earlier ones filled.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"listConsumeItem");
		addMember(l,"itemModelId",get_itemModelId,set_itemModelId,true);
		addMember(l,"number",get_number,set_number,true);
		createTypeMetatable(l,constructor, typeof(listConsumeItem),typeof(Net.Package.ProtocolBase));
	}
}

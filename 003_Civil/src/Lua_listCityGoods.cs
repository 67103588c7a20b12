/*
 * Exposes the listCityGoods record to Lua scripts through SLua. It provides a constructor and a
 * getter and setter for each of seven fields, and reg installs them all into a type table named
 * listCityGoods. Each callback receives only the raw Lua state pointer, takes its inputs from the
 * Lua stack, and returns the count of values it pushed back. Every callback wraps its body so that
 * a managed exception is raised as a Lua error in the calling script instead of escaping into
 * native code.
 */
using System;
using LuaInterface;
using SLua;

/// <summary>
/// The class holds no state of its own. The object being read or written is always the one Lua
/// passes in, so the same static callbacks serve every listCityGoods instance.
/// </summary>
public class Lua_listCityGoods : LuaObject {
        public Lua_listCityGoods ()
        {
        }

        /// <summary>
        /// The attribute marks this static method as a LuaCSFunction that native Lua code calls
        /// directly, which ahead-of-time compiled runtimes need for callbacks handed to native
        /// code. The method builds a listCityGoods with default field values and pushes it, so
        /// returning 1 tells Lua there is one result on the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int constructor(IntPtr l)
        {
            try {
                listCityGoods self=new listCityGoods();
                pushValue(l,self);
                return 1;
            }
            catch(Exception e) {
                // luaL_error raises a Lua error carrying the exception's ToString text, stack
                // trace included. The return 0 after it exists so that every path of the method
                // still returns an int.
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }

        }

        /// <summary>
        /// Getters expect the wrapped object in stack slot 1. checkSelf fetches it, the cast fixes
        /// its type, and the field is pushed as the single result. For example, reading goods.id on
        /// an object whose id is 12 pushes 12 and returns 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_id(IntPtr l)
        {
            try {
                
                // If slot 1 does not hold a listCityGoods, checkSelf or the cast fails, and the
                // catch below reports that to the script as a Lua error.
                listCityGoods self=(listCityGoods)checkSelf(l);
                pushValue(l,self.id);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Setters take the new value from slot 2 and write it straight into the field with no
        /// range or validity check. They return 0 because nothing is pushed back. Assigning
        /// goods.id = 7 from Lua leaves id equal to 7.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_id(IntPtr l)
        {
            try {
                
                
                listCityGoods self=(listCityGoods)checkSelf(l);
                int v;
                // The value is read into a local before the field is touched. If slot 2 cannot be
                // read as an int, the assignment on the next line never runs and the old id stays
                // in place.
                checkType(l,2,out v);
                self.id = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_itemId(IntPtr l)
        {
            try {
                
                listCityGoods self=(listCityGoods)checkSelf(l);
                pushValue(l,self.itemId);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_itemId(IntPtr l)
        {
            try {
                
                
                listCityGoods self=(listCityGoods)checkSelf(l);
                int v;
                checkType(l,2,out v);
                self.itemId = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_itemCount(IntPtr l)
        {
            try {
                
                listCityGoods self=(listCityGoods)checkSelf(l);
                pushValue(l,self.itemCount);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_itemCount(IntPtr l)
        {
            try {
                
                
                listCityGoods self=(listCityGoods)checkSelf(l);
                int v;
                checkType(l,2,out v);
                self.itemCount = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        /// <summary>
        /// crystal follows the same pattern as the other int getters: one value pushed, one result
        /// reported.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_crystal(IntPtr l)
        {
            try {
                
                listCityGoods self=(listCityGoods)checkSelf(l);
                pushValue(l,self.crystal);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_crystal(IntPtr l)
        {
            try {
                
                
                listCityGoods self=(listCityGoods)checkSelf(l);
                int v;
                checkType(l,2,out v);
                self.crystal = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_limitLevel(IntPtr l)
        {
            try {
                
                listCityGoods self=(listCityGoods)checkSelf(l);
                pushValue(l,self.limitLevel);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_limitLevel(IntPtr l)
        {
            try {
                
                
                listCityGoods self=(listCityGoods)checkSelf(l);
                int v;
                checkType(l,2,out v);
                self.limitLevel = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_goodsCount(IntPtr l)
        {
            try {
                
                listCityGoods self=(listCityGoods)checkSelf(l);
                pushValue(l,self.goodsCount);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_goodsCount(IntPtr l)
        {
            try {
                
                
                listCityGoods self=(listCityGoods)checkSelf(l);
                int v;
                checkType(l,2,out v);
                self.goodsCount = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        /// <summary>
        /// cdEndTime is pushed as a long, which Lua receives as a number like the int fields.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int get_cdEndTime(IntPtr l)
        {
            try {
                
                listCityGoods self=(listCityGoods)checkSelf(l);
                pushValue(l,self.cdEndTime);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Unlike the other setters in this class, this one reads slot 2 through the long overload
        /// of checkType, matching the long field cdEndTime.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int set_cdEndTime(IntPtr l)
        {
            try {
                
                
                listCityGoods self=(listCityGoods)checkSelf(l);
                long v;
                checkType(l,2,out v);
                self.cdEndTime = v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l, e.ToString());
                return 0;
            }
        }

	/// <summary>
	/// The order of calls matters. getTypeTable opens the table for the name listCityGoods, each
	/// addMember adds to it, and createTypeMetatable closes it off, attaching constructor as what
	/// Lua calls to build a new object.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"listCityGoods");
		// Each entry pairs a Lua-visible field name with its getter and setter. The trailing true
		// registers the member on instances, so scripts reach it through an object rather than
		// through the type.
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"itemId",get_itemId,set_itemId,true);
		addMember(l,"itemCount",get_itemCount,set_itemCount,true);
		addMember(l,"crystal",get_crystal,set_crystal,true);
		addMember(l,"limitLevel",get_limitLevel,set_limitLevel,true);
		addMember(l,"goodsCount",get_goodsCount,set_goodsCount,true);
		addMember(l,"cdEndTime",get_cdEndTime,set_cdEndTime,true);
		// Naming Net.Package.ProtocolBase as the parent type links this metatable to that type's
		// registration, so members not listed above are looked up there.
		createTypeMetatable(l,constructor, typeof(listCityGoods),typeof(Net.Package.ProtocolBase));
	}
}

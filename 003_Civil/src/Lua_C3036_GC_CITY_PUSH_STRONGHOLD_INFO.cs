    /*
     * Exposes the C3036_GC_CITY_PUSH_STRONGHOLD_INFO packet type to Lua scripts through SLua, so
     * script code can create the packet and read or write each of its fields as properties. Every
     * accessor is a static callback that takes the Lua state pointer, works on the Lua stack and
     * returns how many values it left there for Lua. reg must run against a Lua state to build the
     * type table: it binds each property name to its getter and setter pair, adds the read-only
     * CmdKey, then installs the constructor with ProtocolBase as the parent type. Exceptions
     * inside any callback are reported to Lua as errors.
     */
    using System;
    using System.Net.Sockets;
    using LuaInterface;
    using SLua;
    using Object = System.Object;
    using Net.Package;
    using Data.Datas;
    /// <summary>
    /// Derives from LuaObject, which supplies pushValue, checkSelf, checkType, addMember and the
    /// other stack helpers used by every callback here; the class keeps no state of its own, so all
    /// data lives on the wrapped packet instances.
    /// </summary>
    public class Lua_C3036_GC_CITY_PUSH_STRONGHOLD_INFO : LuaObject {
        /// <summary>
        /// The attribute lets native Lua code call this static method, which ahead-of-time compiled
        /// runtimes need before a managed method can be handed to Lua as a function pointer; every
        /// callback below carries it for the same reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int constructor(IntPtr l) {
            try{
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO o;
                // No Lua arguments are read, so calling the type from a script always yields a
                // packet with every field at its default, which the script then fills through the
                // setters.
                o=new C3036_GC_CITY_PUSH_STRONGHOLD_INFO();
                // Leaves the new packet on the Lua stack; returning 1 tells Lua the call produced
                // that one result.
                pushValue(l,o);
                return 1;
            }
            catch(Exception e) {
                // Reports the exception to Lua as an error, with the exception type, message and
                // stack trace from ToString, so a bad call from a script surfaces as a Lua error
                // that pcall can catch rather than a managed exception escaping into native code.
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
	    static public int get_CmdKey(IntPtr l) {
		    try {
			    // CmdKey never calls checkSelf and pushes a fixed integer, so reading it needs no
			    // packet instance. Each packet type bound in this document pushes a different
			    // number, so a copied binding needs its own key.
			    pushValue(l,30361060);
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
                // checkSelf returns the object at stack index 1, the receiver of a read such as
                // `packet.status`; if that is some other managed type the cast throws and the
                // catch turns the failure into a Lua error.
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.status);
                // Returning 1 tells Lua the property read produced exactly the one value just
                // pushed.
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
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.Int16 v;
                // In an assignment such as `packet.status = 3` the packet sits at index 1 and 3 at
                // index 2; checkType reads index 2 as an Int16, so the field ends up holding 3.
                checkType(l,2,out v);
                self.status=v;
                // Returns 0 because a property write hands nothing back to Lua.
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_cityId(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                // The getters from here on follow the status pattern and differ only in the field
                // they push and its C# type; cityId goes out as an Int32.
                pushValue(l,self.cityId);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_cityId(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.Int32 v;
                // Each setter reads index 2 with the C# type of its own field, here Int32 to match
                // cityId.
                checkType(l,2,out v);
                self.cityId=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_isSelf(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.isSelf);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_isSelf(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                // isSelf is an Int32, not a bool, so Lua sees it as a number; a script test like
                // `if packet.isSelf then` succeeds even for 0, because Lua treats only nil and
                // false as false, so a comparison with a number is needed.
                System.Int32 v;
                checkType(l,2,out v);
                self.isSelf=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_strongholdCount(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.strongholdCount);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_strongholdCount(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.Int32 v;
                checkType(l,2,out v);
                // strongholdCount is only stored here; nothing in this binding checks it against
                // any list or clamps it, so any Int32 a script writes is kept as given.
                self.strongholdCount=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_castellanId(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.castellanId);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_castellanId(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.Int64 v;
                // castellanId is read as a 64-bit integer, the width also used by castellanGangId,
                // playerGangId, playerId and protectEndTime; the other numeric fields are Int32
                // except status, an Int16, and isAttack, a Byte.
                checkType(l,2,out v);
                self.castellanId=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_castellanGangId(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.castellanGangId);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_castellanGangId(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.Int64 v;
                // castellanGangId and playerGangId are separate Int64 fields with no link kept
                // between them here; setting one leaves the other unchanged.
                checkType(l,2,out v);
                self.castellanGangId=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_gangIcon(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.gangIcon);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_gangIcon(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.Int32 v;
                // gangIcon, flagColor, strongholdId and playerIconId are plain Int32 values stored
                // unchanged; no lookup or range check happens in this binding.
                checkType(l,2,out v);
                self.gangIcon=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_gangName(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.gangName);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_gangName(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.String v;
                // gangName and name are the two String fields; the value at index 2 is read as a
                // managed string and the packet keeps a reference to it.
                checkType(l,2,out v);
                self.gangName=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_flagColor(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.flagColor);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_flagColor(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.Int32 v;
                checkType(l,2,out v);
                self.flagColor=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_strongholdId(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.strongholdId);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_strongholdId(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.Int32 v;
                checkType(l,2,out v);
                self.strongholdId=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_playerGangId(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.playerGangId);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_playerGangId(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.Int64 v;
                checkType(l,2,out v);
                self.playerGangId=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_playerId(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.playerId);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_playerId(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.Int64 v;
                checkType(l,2,out v);
                self.playerId=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_playerIconId(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.playerIconId);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_playerIconId(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.Int32 v;
                checkType(l,2,out v);
                self.playerIconId=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_name(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.name);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_name(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.String v;
                checkType(l,2,out v);
                self.name=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_isAttack(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.isAttack);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_isAttack(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.Byte v;
                // isAttack is read as a Byte, the narrowest field here; like isSelf it comes back
                // to Lua as a number, so a value of 0 still counts as true in a plain Lua if test.
                checkType(l,2,out v);
                self.isAttack=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int get_protectEndTime(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                pushValue(l,self.protectEndTime);
                return 1;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static public int set_protectEndTime(IntPtr l) {
            try {
                C3036_GC_CITY_PUSH_STRONGHOLD_INFO self=(C3036_GC_CITY_PUSH_STRONGHOLD_INFO)checkSelf(l);
                System.Int64 v;
                checkType(l,2,out v);
                // protectEndTime is stored as the raw Int64 the script supplies; no unit
                // conversion or comparison with the current time happens in this binding.
                self.protectEndTime=v;
                return 0;
            }
            catch(Exception e) {
                LuaDLL.luaL_error(l,e.ToString());
                return 0;
            }
        }
		/// <summary>
		/// Call this against the Lua state that runs the scripts before any script touches the
		/// type; getTypeTable opens the table that each addMember writes into and
		/// createTypeMetatable closes it, so the calls must keep this order and new members go
		/// between them.
		/// </summary>
		static public void reg(IntPtr l) {
			getTypeTable(l,"C3036_GC_CITY_PUSH_STRONGHOLD_INFO");
		    // false registers CmdKey as a static member and null leaves it without a setter; every
		    // other member passes true so it is looked up on instances.
		    addMember(l,"CmdKey",get_CmdKey,null,false);
            // Each string here is the name Lua code uses, so renaming one breaks scripts that use
            // the old name even when the C# field is unchanged.
            addMember(l,"status",get_status,set_status,true);
            addMember(l,"cityId",get_cityId,set_cityId,true);
            addMember(l,"isSelf",get_isSelf,set_isSelf,true);
            addMember(l,"strongholdCount",get_strongholdCount,set_strongholdCount,true);
            addMember(l,"castellanId",get_castellanId,set_castellanId,true);
            addMember(l,"castellanGangId",get_castellanGangId,set_castellanGangId,true);
            addMember(l,"gangIcon",get_gangIcon,set_gangIcon,true);
            addMember(l,"gangName",get_gangName,set_gangName,true);
            addMember(l,"flagColor",get_flagColor,set_flagColor,true);
            addMember(l,"strongholdId",get_strongholdId,set_strongholdId,true);
            addMember(l,"playerGangId",get_playerGangId,set_playerGangId,true);
            addMember(l,"playerId",get_playerId,set_playerId,true);
            addMember(l,"playerIconId",get_playerIconId,set_playerIconId,true);
            addMember(l,"name",get_name,set_name,true);
            addMember(l,"isAttack",get_isAttack,set_isAttack,true);
            addMember(l,"protectEndTime",get_protectEndTime,set_protectEndTime,true);
			// Installs constructor as the handler for calling the type from Lua and names
			// ProtocolBase as the parent, so lookups that miss this table can continue in the
			// ProtocolBase binding.
			createTypeMetatable(l,constructor, typeof(C3036_GC_CITY_PUSH_STRONGHOLD_INFO),typeof(ProtocolBase));
	    }
    }

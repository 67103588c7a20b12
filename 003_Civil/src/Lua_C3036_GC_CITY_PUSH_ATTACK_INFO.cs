/*
 * Makes the C3036_GC_CITY_PUSH_ATTACK_INFO message available to Lua via SLua so scripts can build
 * one or inspect its fields. Every accessor follows the same steps: checkSelf casts stack index 1
 * to the message, a getter pushes one field value, and a setter reads index 2 with checkType and
 * assigns it. The constant CmdKey getter does not touch any instance. The fields mix Int16, Int32,
 * Int64, String and Byte, and each setter uses the checkType overload for its field's exact type.
 * reg binds all of these to the Lua type name and sets ProtocolBase as the parent; scripts cannot
 * reach them until it has run.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C3036_GC_CITY_PUSH_ATTACK_INFO : LuaObject {
    public Lua_C3036_GC_CITY_PUSH_ATTACK_INFO() {
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int constructor(IntPtr l) {
        try {
            C3036_GC_CITY_PUSH_ATTACK_INFO o;
            // Calling the type from Lua lands here; any arguments are ignored and the new instance
            // is pushed as the single return value.
            o=new C3036_GC_CITY_PUSH_ATTACK_INFO();
            pushValue(l,(object)o);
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
            // The constant is pushed without checkSelf, so this getter also works when called on
            // the type itself rather than on an instance.
            pushValue(l,30361080);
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
            // checkSelf reads the receiver from index 1; the explicit cast makes a mismatched
            // object fail here rather than later when a field is read.
            C3036_GC_CITY_PUSH_ATTACK_INFO self=(C3036_GC_CITY_PUSH_ATTACK_INFO)checkSelf(l);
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
            C3036_GC_CITY_PUSH_ATTACK_INFO self=(C3036_GC_CITY_PUSH_ATTACK_INFO)checkSelf(l);
            System.Int16 v;
            checkType(l,2,out v);
            // Setting status from Lua replaces the whole value; the binding neither keeps the old
            // value nor checks the new one.
            self.status=v;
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
            C3036_GC_CITY_PUSH_ATTACK_INFO self=(C3036_GC_CITY_PUSH_ATTACK_INFO)checkSelf(l);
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
            C3036_GC_CITY_PUSH_ATTACK_INFO self=(C3036_GC_CITY_PUSH_ATTACK_INFO)checkSelf(l);
            System.Int32 v;
            // strongholdId is Int32, so checkType reads the script value into an int before
            // assigning it.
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
    static public int get_attackId(IntPtr l) {
        try {
            C3036_GC_CITY_PUSH_ATTACK_INFO self=(C3036_GC_CITY_PUSH_ATTACK_INFO)checkSelf(l);
            pushValue(l,self.attackId);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_attackId(IntPtr l) {
        try {
            C3036_GC_CITY_PUSH_ATTACK_INFO self=(C3036_GC_CITY_PUSH_ATTACK_INFO)checkSelf(l);
            System.Int64 v;
            // attackId and attackGangId are both Int64, so each setter reads with the Int64
            // overload and keeps the full 64-bit range of the field.
            checkType(l,2,out v);
            self.attackId=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_attackGangId(IntPtr l) {
        try {
            C3036_GC_CITY_PUSH_ATTACK_INFO self=(C3036_GC_CITY_PUSH_ATTACK_INFO)checkSelf(l);
            pushValue(l,self.attackGangId);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_attackGangId(IntPtr l) {
        try {
            C3036_GC_CITY_PUSH_ATTACK_INFO self=(C3036_GC_CITY_PUSH_ATTACK_INFO)checkSelf(l);
            System.Int64 v;
            checkType(l,2,out v);
            self.attackGangId=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int get_attackName(IntPtr l) {
        try {
            C3036_GC_CITY_PUSH_ATTACK_INFO self=(C3036_GC_CITY_PUSH_ATTACK_INFO)checkSelf(l);
            // attackName is pushed as a C# string, so scripts receive it as a Lua string.
            pushValue(l,self.attackName);
            return 1;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static public int set_attackName(IntPtr l) {
        try {
            C3036_GC_CITY_PUSH_ATTACK_INFO self=(C3036_GC_CITY_PUSH_ATTACK_INFO)checkSelf(l);
            System.String v;
            checkType(l,2,out v);
            // The string is read from index 2 and assigned as given; this code adds no length or
            // emptiness check.
            self.attackName=v;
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
            C3036_GC_CITY_PUSH_ATTACK_INFO self=(C3036_GC_CITY_PUSH_ATTACK_INFO)checkSelf(l);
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
            C3036_GC_CITY_PUSH_ATTACK_INFO self=(C3036_GC_CITY_PUSH_ATTACK_INFO)checkSelf(l);
            System.Byte v;
            // isAttack is a Byte, not a bool, so scripts set it with a number and checkType reads
            // it into a byte.
            checkType(l,2,out v);
            self.isAttack=v;
            return 0;
        }
        catch(Exception e) {
            LuaDLL.luaL_error(l,e.ToString());
            return 0;
        }
    }
    static public void reg(IntPtr l) {
        // getTypeTable starts the table named after the message; the addMember calls below all
        // write into it until createTypeMetatable closes it.
        getTypeTable(l,"C3036_GC_CITY_PUSH_ATTACK_INFO");
        // CmdKey is registered with a null setter and the instance flag false, so assigning it
        // from Lua has no setter to call.
        addMember(l,"CmdKey",get_CmdKey,null,false);
        addMember(l,"status",get_status,set_status,true);
        addMember(l,"strongholdId",get_strongholdId,set_strongholdId,true);
        addMember(l,"attackId",get_attackId,set_attackId,true);
        addMember(l,"attackGangId",get_attackGangId,set_attackGangId,true);
        addMember(l,"attackName",get_attackName,set_attackName,true);
        addMember(l,"isAttack",get_isAttack,set_isAttack,true);
        // createTypeMetatable installs constructor as the callable entry and ProtocolBase as the
        // base, so base-type members are still found through this binding.
        createTypeMetatable(l,constructor, typeof(C3036_GC_CITY_PUSH_ATTACK_INFO),typeof(Net.Package.ProtocolBase));
    }
}

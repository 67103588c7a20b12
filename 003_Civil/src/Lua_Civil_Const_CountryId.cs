/*
 * Publishes the CountryId enum to Lua as the table Civil.Const.CountryId, mapping each of its five
 * names to its integer value, then pops that table so the Lua stack is left as it was.
 */
using System;
using SLua;
using Civil.Const;
using LuaInterface;

public class Lua_Civil_Const_CountryId : LuaObject {
    public Lua_Civil_Const_CountryId() {
    }
    static public void reg(IntPtr l) {
        getEnumTable(l, "Civil.Const.CountryId");
        addMember(l, (int)CountryId.Neutral, "Neutral");
        addMember(l, (int)CountryId.China, "China");
        addMember(l, (int)CountryId.Persia, "Persia");
        addMember(l, (int)CountryId.Egypt, "Egypt");
        addMember(l, (int)CountryId.Greece, "Greece");
        LuaDLL.lua_pop(l, 1);
    }
}

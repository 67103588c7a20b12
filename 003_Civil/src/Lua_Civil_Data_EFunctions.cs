/*
 * Publishes the EFunctions enum to Lua as the table Civil.Data.EFunctions, mapping each name to
 * its integer value. Scripts then pass a value such as Civil.Data.EFunctions.Bag to bindings that
 * read an EFunctions argument, for example FunctionOpenVO:GetState. Lua sees only the members
 * listed in reg, so a member added to the C# enum also needs its own addMember line here.
 */
using System;
using SLua;
using Civil.Data;
using LuaInterface;

public class Lua_Civil_Data_EFunctions : LuaObject {
    public Lua_Civil_Data_EFunctions() {
    }
    static public void reg(IntPtr l) {
        getEnumTable(l, "Civil.Data.EFunctions");
        // Each value is cast to int because Lua holds enum members as plain numbers; the string is
        // the key scripts use to look the number up.
        addMember(l, (int)EFunctions.NULL, "NULL");
        addMember(l, (int)EFunctions.General, "General");
        addMember(l, (int)EFunctions.Card, "Card");
        addMember(l, (int)EFunctions.BmEvent, "BmEvent");
        addMember(l, (int)EFunctions.MysteryCard, "MysteryCard");
        addMember(l, (int)EFunctions.Chaos, "Chaos");
        addMember(l, (int)EFunctions.Qualifying, "Qualifying");
        addMember(l, (int)EFunctions.Gang, "Gang");
        addMember(l, (int)EFunctions.Rank, "Rank");
        addMember(l, (int)EFunctions.BlackMarket, "BlackMarket");
        addMember(l, (int)EFunctions.DailyMission, "DailyMission");
        addMember(l, (int)EFunctions.GrowMission, "GrowMission");
        addMember(l, (int)EFunctions.FootStore, "FootStore");
        addMember(l, (int)EFunctions.Farm, "Farm");
        addMember(l, (int)EFunctions.BigSail, "BigSail");
        addMember(l, (int)EFunctions.Bag, "Bag");
        addMember(l, (int)EFunctions.StoneMatrix, "StoneMatrix");
        addMember(l, (int)EFunctions.ScoopDiamond, "ScoopDiamond");
        addMember(l, (int)EFunctions.Escort, "Escort");
        addMember(l, (int)EFunctions.Colosseum, "Colosseum");
        addMember(l, (int)EFunctions.Pyramid, "Pyramid");
        addMember(l, (int)EFunctions.VipShop, "VipShop");
        addMember(l, (int)EFunctions.CruciataShadow, "CruciataShadow");
        addMember(l, (int)EFunctions.Contest, "Contest");
        addMember(l, (int)EFunctions.PVP, "PVP");
        addMember(l, (int)EFunctions.FairPlay, "FairPlay");
        addMember(l, (int)EFunctions.Tower, "Tower");
        addMember(l, (int)EFunctions.SweepCity, "SweepCity");
        addMember(l, (int)EFunctions.CityMarket, "CityMarket");
        addMember(l, (int)EFunctions.CityWar1, "CityWar1");
        addMember(l, (int)EFunctions.GeneralEquip, "GeneralEquip");
        addMember(l, (int)EFunctions.GeneralSkill, "GeneralSkill");
        addMember(l, (int)EFunctions.GeneralLevelup, "GeneralLevelup");
        addMember(l, (int)EFunctions.GeneralQualityUp, "GeneralQualityUp");
        addMember(l, (int)EFunctions.LevelupCard, "LevelupCard");
        addMember(l, (int)EFunctions.AdvanceCard, "AdvanceCard");
        addMember(l, (int)EFunctions.CardEquip, "CardEquip");
        addMember(l, (int)EFunctions.GeneralEquipStrengthen, "GeneralEquipStrengthen");
        addMember(l, (int)EFunctions.BagSell, "BagSell");
        // Pops the enum table that getEnumTable pushed, leaving the Lua stack balanced; without
        // it, every later registration would start with an extra value on the stack.
        LuaDLL.lua_pop(l, 1);
    }
}

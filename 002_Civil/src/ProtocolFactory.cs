/// <summary>
/// Turns an integer command key into a new object of the matching class, typed as
/// Net.Package.ProtocolBase, through a single switch in the static CreateProtocol method. Each call
/// allocates a fresh instance with the class's parameterless constructor and keeps nothing between
/// calls, so there is no setup step and no required call order. Keys with no case return null. In
/// every case the first four digits of the key equal the digits in the returned class's prefix; for
/// example 30361002 yields C3036_GC_GET_CITY. That makes it easy to find the run of cases where a
/// new key belongs.
/// </summary>
public class ProtocolFactory
{
    /// <summary>
    /// Single entry point, callable without an instance. The declared return type means each class
    /// named below must derive from Net.Package.ProtocolBase, or the file would not compile. Any
    /// int is accepted, including zero and negative values. Those have no case and come back as
    /// null from the default branch, as does any positive key that is not listed.
    /// </summary>
    public static Net.Package.ProtocolBase CreateProtocol(int cmdKey)
    {
        // C# rejects two identical case labels, so a key can map to only one type, and adding a
        // key that already appears is a compile error rather than a silent override. The order of
        // the cases has no effect on which one matches. That is why a few runs below can list keys
        // out of numeric order without changing behavior.
        switch (cmdKey)
        {
            // Keys 20166802, 20166804, 20166805 and 20166807 build C2016 types. The skipped values
            // 20166803 and 20166806 have no case, so they reach default and yield null.
            case 20166802:
                // Every branch allocates with new, so two calls with the same key return two
                // distinct objects. No instance is cached, pooled or reused here.
                return new C2016_GC_ACHIEVEMENT();
            case 20166804:
                return new C2016_GC_REPLACE_ACHIEVEMENT();
            case 20166805:
                return new C2016_GC_UPDATE_ACHIEVEMENT();
            case 20166807:
                return new C2016_GC_ACHIEVEMENT_NEW();
            // This run steps by two from 20501002 to 20501056 and then resumes at 20501064. So
            // 20501058, 20501060 and 20501062, like every odd value in the range, fall through to
            // default and return null.
            case 20501002:
                return new C2050_GC_GET_OPEN_ACTIVITYS();
            case 20501004:
                return new C2050_GC_ACTIVITY_IS_OPEN();
            case 20501006:
                return new C2050_GC_GET_ACTIVITY_INFO();
            case 20501008:
                return new C2050_GC_GET_ACTIVITY_TASKS();
            case 20501010:
                return new C2050_GC_SUBMIT_ACTIVITY_TASK();
            case 20501012:
                return new C2050_GC_GET_BUY_INFO();
            case 20501014:
                return new C2050_GC_ACTIVITY_BUY_GOODS();
            case 20501016:
                return new C2050_GC_CONTINUOUS();
            case 20501018:
                return new C2050_GC_CONTINUOUS_RECEIVE();
            case 20501020:
                return new C2050_GC_PUSH_ACTIVITY_STATE();
            case 20501022:
                return new C2050_GC_CUMULATIVE();
            case 20501024:
                return new C2050_GC_CUMULATIVE_RECEIVE();
            // C2050_GC_FRIST_RECHARGE_CHECK and the RECEIVE type two lines below share their name
            // endings with the C2025 types at 20258201 and 20258204. The keys differ, so each key
            // yields its own class, and swapping one key for the other changes the type returned.
            case 20501026:
                return new C2050_GC_FRIST_RECHARGE_CHECK();
            case 20501028:
                return new C2050_GC_FRIST_RECHARGE_RECEIVE();
            case 20501030:
                return new C2050_GC_GET_RECHARGE_BACK_INFO();
            case 20501032:
                return new C2050_GC_GET_RECHARGE_BACK_REWARD();
            case 20501034:
                return new C2050_GC_LUCKY_DRAW_LIST();
            case 20501036:
                return new C2050_GC_LUCKY_DRAW();
            case 20501038:
                return new C2050_GC_BUY_GROWTH_FUND();
            case 20501040:
                return new C2050_GC_GROWTH_FUND_RECEIVE_REWARD();
            case 20501042:
                return new C2050_GC_GROWTH_FUND_INFO();
            case 20501044:
                return new C2050_GC_GROWTH_FUND_MARK_REWARD();
            case 20501046:
                return new C2050_GC_GET_BETA_RECHARGE_INFO();
            case 20501048:
                return new C2050_GC_RECEIVE_BETA_RECHARGE();
            case 20501050:
                return new C2050_GC_GET_CONSUME_BACK_INFO();
            case 20501052:
                return new C2050_GC_RECEIVE_CONSUME_BACK();
            case 20501054:
                return new C2050_GC_GET_RICH_SIGN_INFO();
            case 20501056:
                return new C2050_GC_RECEIVE_RICH_SIGN();
            // After the gap the C2050 run continues in steps of two up to 20501072, its last key.
            case 20501064:
                return new C2050_GC_WEALTH_GOD_BUY();
            case 20501066:
                return new C2050_GC_WEALTH_GOD_INFO();
            case 20501068:
                return new C2050_GC_WEALTH_GOD_ADD_LOG();
            case 20501070:
                return new C2050_GC_DISCOUNT_SHOP_INFO();
            case 20501072:
                return new C2050_GC_DISCOUNT_SHOP_BUY();
            // C2032 keys are not evenly spaced: 20323202, 20323204 and 20323206, then 20323207,
            // 20323209, 20323211, 20323212, 20323213, 20323215 and 20323216. Values in the holes,
            // such as 20323205 or 20323214, have no case and return null.
            case 20323202:
                return new C2032_GC_BATTLE_ACTIVITY_INFO();
            case 20323204:
                return new C2032_GC_BATTLE_ACTIVITY_RANKLIST();
            case 20323206:
                return new C2032_GC_REQUEST_START_BATTLE();
            case 20323207:
                return new C2032_GC_MASTER_BATTLE_RESULT();
            case 20323209:
                return new C2032_GC_TOWER_UPGRADE();
            case 20323211:
                return new C2032_GC_CHANGE_STRATEGOS();
            case 20323212:
                return new C2032_GC_ADD_MONERY_REWARD();
            case 20323213:
                return new C2032_GC_WAVE_END();
            case 20323215:
                return new C2032_GC_WAVE_BEGIN();
            case 20323216:
                return new C2032_GC_GZ_RESULT();
            // The C2051 run mixes steps of one and two: 20511002, 20511004, 20511005, 20511006,
            // 20511008, 20511009, 20511011 and 20511012. As a result 20511003, 20511007 and
            // 20511010 are absent and produce null.
            case 20511002:
                return new C2051_GC_CHANNEL();
            case 20511004:
                return new C2051_GC_CHANNEL_FIGHT();
            case 20511005:
                return new C2051_GC_CHANNEL_FIGHT_FINISH();
            case 20511006:
                return new C2051_GC_CHANNEL_FIGHT_RESULT();
            case 20511008:
                return new C2051_GC_CHANNEL_SWEEP();
            case 20511009:
                return new C2051_GC_CHANNEL_SWEEP_DETAIL();
            case 20511011:
                return new C2051_GC_CHANNEL_BUY();
            case 20511012:
                return new C2051_GC_CHANNEL_DATA();
            // C2037 uses 20371002 through 20371008 in steps of two. The C2041 types just below
            // also carry BM in their names but are reached only through their own 2041 keys.
            case 20371002:
                return new C2037_GC_BM_GET_EVENT();
            case 20371004:
                return new C2037_GC_BM_GET_REWARD();
            case 20371006:
                return new C2037_GC_BM_GET_ALL_REWARD();
            case 20371008:
                return new C2037_GC_BM_PUSH_NEW_EVENT();
            // Only 20411002 and 20411004 map to C2041 types; 20411003 returns null.
            case 20411002:
                return new C2041_GC_BM_PUSH();
            case 20411004:
                return new C2041_GC_BM_SWAP();
            // C2007 keys start at 20076031 and skip several values. After it come 20076036 to
            // 20076044 by two, then 20076050 to 20076056 by two, and finally 20076060. For
            // example, 20076046 and 20076058 reach default and return null.
            case 20076031:
                return new C2007_GC_CARD_INFO();
            case 20076036:
                return new C2007_GC_ADD_CARD();
            case 20076038:
                return new C2007_GC_CARD_STAR_LEVEL();
            case 20076040:
                return new C2007_GC_CARD_ITEM_COMPOSE();
            case 20076042:
                return new C2007_GC_CARD_BEGINNER();
            case 20076044:
                return new C2007_GC_CARD_EQUIP();
            case 20076050:
                return new C2007_GC_CARD_CONVERT();
            case 20076052:
                return new C2007_GC_CARD_REMOVE_RED_DOT();
            case 20076054:
                return new C2007_GC_CARD_SWORD();
            case 20076056:
                return new C2007_GC_GET_STRATEGOS_ADD();
            case 20076060:
                return new C2007_GC_CARD_FAST_EQUIP();
            // Here 20191004 through 20191007 are consecutive, followed by 20191009, 20191013 and
            // 20191017. In-between values such as 20191003, 20191011 or 20191015 get null.
            case 20191002:
                return new C2019_GC_CHAOS_SYSTEM_INFO();
            case 20191004:
                return new C2019_GC_REQUEST_FIGHT();
            case 20191005:
                return new C2019_GC_FINISH_SECTION();
            case 20191006:
                return new C2019_GC_FINISH_DUN();
            case 20191007:
                return new C2019_GC_RESULT();
            case 20191009:
                return new C2019_GC_SWEEP();
            case 20191013:
                return new C2019_GC_UPDATE_SWEEP();
            case 20191017:
                return new C2019_GC_CHAOS_CHEST();
            // C2010 keys begin 20106306, 20106307, 20106309 and 20106310, then step by two from
            // 20106312 to 20106320. So 20106308 and 20106311 are unmapped.
            case 20106306:
                return new C2010_GC_CHAT_SEND();
            case 20106307:
                return new C2010_GC_CHAT_PUSH();
            case 20106309:
                return new C2010_GC_CHAT_CRYPTOLALIA();
            case 20106310:
                return new C2010_GC_CHAT_SYSTEM_PUSH();
            case 20106312:
                return new C2010_GC_SEND_FAST_CHAT();
            case 20106314:
                return new C2010_GC_RESPONSE_FAST_CHAT();
            case 20106316:
                return new C2010_GC_CHAT_FIRE_NOTICE();
            case 20106318:
                return new C2010_GC_CHAT_NORMAL_SYSTEM_PUSH();
            case 20106320:
                return new C2010_GC_FIREWORK();
            // This is the only run whose keys start with 3 rather than 2, and it still follows the
            // prefix match: 30361002 yields a C3036 type. Early in the run the keys are irregular
            // (30361002, 30361004, 30361006, 30361007, 30361009, 30361010, 30361011). Values such
            // as 30361003, 30361005 and 30361008 therefore return null.
            case 30361002:
                return new C3036_GC_GET_CITY();
            case 30361004:
                return new C3036_GC_EXPLORE();
            case 30361006:
                return new C3036_GC_CITY_DUNGEON();
            case 30361007:
                return new C3036_GC_CITY_DUNGEON_RESULT();
            case 30361009:
                return new C3036_GC_CITY_SWEEP();
            case 30361010:
                return new C3036_GC_UPDATE_CITY_DUN_STAR();
            case 30361011:
                return new C3036_GC_UPDATE_CITY_INFO();
            // After 30361011 the run skips 30361012 and 30361013 and continues from 30361014 in
            // steps of two. Every odd key from here up to 30361080 is unmapped.
            case 30361014:
                return new C3036_GC_EXPLORE_CITY();
            case 30361016:
                return new C3036_GC_MANY_EXPLORE_CITY();
            case 30361018:
                return new C3036_GC_CITY_GET_HOLD_INFO();
            case 30361020:
                return new C3036_GC_CITY_GET_STRONGHOLD_INFO();
            case 30361022:
                return new C3036_GC_CITY_SET_HOLD_STRATEGOS();
            case 30361024:
                return new C3036_GC_CITY_GET_EMBATTLE_INFO();
            case 30361026:
                return new C3036_GC_CITY_EMBATTLE();
            case 30361028:
                return new C3036_GC_ATTACK_CITY();
            case 30361030:
                return new C3036_GC_CITY_GET_PRAISE_INFO();
            case 30361032:
                return new C3036_GC_CITY_PRAISE();
            case 30361034:
                return new C3036_GC_SET_CITY_NOTICE();
            case 30361036:
                return new C3036_GC_RECEIVE_CITY_CHEST();
            case 30361038:
                return new C3036_GC_GET_EXPLORE_INFO();
            case 30361040:
                return new C3036_GC_BUY_EXPLORE_COUNT();
            case 30361042:
                return new C3036_GC_GIVE_UP_STRONGHOLD();
            case 30361044:
                return new C3036_GC_FIGHT_CONSUME_BUY();
            case 30361046:
                return new C3036_GC_CITY_USE_VITALITY();
            // C3036_GC_CITY_BUY_VILATILY here and C3036_GC_CITY_GET_BUY_VILATILY at 30361074 are
            // separate types, so the two keys are not interchangeable. Both names must be written
            // exactly as they stand to compile.
            case 30361048:
                return new C3036_GC_CITY_BUY_VILATILY();
            case 30361050:
                return new C3036_GC_CITY_GET_GOODS_LIST();
            case 30361052:
                return new C3036_GC_CITY_BUY_GOODS();
            case 30361054:
                return new C3036_GC_CITY_GET_WAR_LOGS();
            case 30361056:
                return new C3036_GC_CITY_GET_HOLD_REWARDS();
            case 30361058:
                return new C3036_GC_PUSH_CITY_ATTACK();
            case 30361060:
                return new C3036_GC_CITY_PUSH_STRONGHOLD_INFO();
            case 30361062:
                return new C3036_GC_CITY_SEND_HORN();
            case 30361064:
                return new C3036_GC_PUSH_CITY_ICON();
            // 30361066 lies between 30361064 and 30361068 but has no case of its own, so
            // CreateProtocol(30361066) yields null.
            case 30361068:
                return new C3036_GC_PUSH_CITY_ADD_PLAYER();
            case 30361070:
                return new C3036_GC_PUSH_CITY_REMOVE_PLAYER();
            case 30361072:
                return new C3036_GC_PUSH_CITY_ADD_WAR_LOG();
            case 30361074:
                return new C3036_GC_CITY_GET_BUY_VILATILY();
            case 30361076:
                return new C3036_GC_CITY_MESSAGE();
            case 30361078:
                return new C3036_GC_GET_HOLD_STRATEGOS();
            case 30361080:
                return new C3036_GC_CITY_PUSH_ATTACK_INFO();
            // C2030 uses 20301001, 20301004 and 20301006 only. Both 20301002 and 20301003 fall
            // through to default.
            case 20301001:
                return new C2030_GC_CITY_SHOP();
            case 20301004:
                return new C2030_GC_CITY_SHOP_BUY_ITEM();
            case 20301006:
                return new C2030_GC_CITY_SHOP_REFRESH();
            // Only 20601002, 20601004 and 20601008 map to C2060 types; 20601006 returns null.
            case 20601002:
                return new C2060_GC_COLOSSEUM_SYSTEM();
            case 20601004:
                return new C2060_GC_COLOSSEUM_DUN();
            case 20601008:
                return new C2060_GC_COLOSSEUM_DUN_RESULT();
            // C2076 keys run without holes in steps of two from 20761002 to 20761028.
            case 20761002:
                return new C2076_GC_GET_CONTEST_INFO();
            case 20761004:
                return new C2076_GC_KNOCKOUT_CONTEST_INFO();
            case 20761006:
                return new C2076_GC_GET_CONTEST_ROOM_INFO();
            case 20761008:
                return new C2076_GC_CONTEST_GUESS();
            case 20761010:
                return new C2076_GC_CONTEST_READY_FIGHT();
            case 20761012:
                return new C2076_GC_CONTEST_PUSH_READY_BATTLE();
            case 20761014:
                return new C2076_GC_CONTEST_PUSH_READY_DICE();
            case 20761016:
                return new C2076_GC_CONTEST_DICE();
            case 20761018:
                return new C2076_GC_CONTEST_RECEIVE_GUESS_REWARD();
            case 20761020:
                return new C2076_GC_CONTEST_RECEIVE_CHAMPION_REWARD();
            case 20761022:
                return new C2076_GC_PUSH_BATTLE_WIN();
            case 20761024:
                return new C2076_GC_GET_CONTEST_ENTRY();
            case 20761026:
                return new C2076_GC_PUSH_ENEMY_GIVE_UP();
            case 20761028:
                return new C2076_GC_GET_CONTEST_IS_STARTING();
            // The C2055, C2056 and C2057 runs share one layout: ending 1002 gives a _SYSTEM type,
            // 1004 the base type, 1006 an _ONE type and 1008 a _MORE type. Each prefix returns its
            // own classes, so 20561006 gives C2056_GC_CONVERT_FARMLAND_ONE and never a C2055 or
            // C2057 class.
            case 20551002:
                return new C2055_GC_CONVERT_BANANA_SYSTEM();
            case 20551004:
                return new C2055_GC_CONVERT_BANANA();
            case 20551006:
                return new C2055_GC_CONVERT_BANANA_ONE();
            case 20551008:
                return new C2055_GC_CONVERT_BANANA_MORE();
            case 20561002:
                return new C2056_GC_CONVERT_FARMLAND_SYSTEM();
            case 20561004:
                return new C2056_GC_CONVERT_FARMLAND();
            case 20561006:
                return new C2056_GC_CONVERT_FARMLAND_ONE();
            case 20561008:
                return new C2056_GC_CONVERT_FARMLAND_MORE();
            case 20571002:
                return new C2057_GC_CONVERT_JEWEL_SYSTEM();
            case 20571004:
                return new C2057_GC_CONVERT_JEWEL();
            case 20571006:
                return new C2057_GC_CONVERT_JEWEL_ONE();
            case 20571008:
                return new C2057_GC_CONVERT_JEWEL_MORE();
            // C2073 keys are 20731002 through 20731008 in steps of two.
            case 20731002:
                return new C2073_GC_DAILY_ONLINE_TYPE_STATUS();
            case 20731004:
                return new C2073_GC_DAILY_ONLINE_RECEIVE_REWARD();
            case 20731006:
                return new C2073_GC_DAILY_ONLINE_MARK_REWARD();
            case 20731008:
                return new C2073_GC_DAILY_ONLINE_TASK_INFO();
            // C2053 has 20531002 and 20531004. The C2054 keys below add 20541005 directly after
            // 20541004, so 20541003 is the value in that run that returns null.
            case 20531002:
                return new C2053_GC_LOSER_DIAL();
            case 20531004:
                return new C2053_GC_LOSER_TURN();
            case 20541002:
                return new C2054_GC_RICH_DIAL();
            case 20541004:
                return new C2054_GC_RICH_TURN();
            case 20541005:
                return new C2054_GC_RICH_REPLACE_DIAL();
            // C2058 maps 20581002, 20581004 and 20581005; 20581003 is absent and gives null.
            case 20581002:
                return new C2058_GC_BATTLE_DIGDIAMOND_SYSTEM();
            case 20581004:
                return new C2058_GC_BATTLE_DIGDIAMOND();
            case 20581005:
                return new C2058_GC_BATTLE_DIGDIAMOND_FIGHT_FINSH();
            // C2029 keys are 20298101 and 20298103, then 20298105, 20298106 and 20298107
            // consecutively. Values 20298102 and 20298104 return null.
            case 20298101:
                return new C2029_GC_EMAIL_NUM();
            case 20298103:
                return new C2029_GC_EMAIL_LIST();
            case 20298105:
                return new C2029_GC_EMAIL_DELETE();
            case 20298106:
                return new C2029_GC_EMAIL_PUSH();
            case 20298107:
                return new C2029_GC_EMAIL_REFRESH();
            // 20528102 is the only C2052 key. Its type C2052_GC_EMBATTLE_UPDATE is separate from
            // C2008_GC_EMBATTLE_UPDATE, which is returned for 20086020, so the two keys produce
            // different classes despite the shared name ending.
            case 20528102:
                return new C2052_GC_EMBATTLE_UPDATE();
            // C2061 maps 20611002, 20611004, 20611005 and 20611008. Values 20611006 and 20611007
            // are unmapped and yield null.
            case 20611002:
                return new C2061_GC_ESCORT_SYSTEM();
            case 20611004:
                return new C2061_GC_ESCORT_DUN();
            case 20611005:
                return new C2061_GC_ESCORT_DUN_RESULT();
            case 20611008:
                return new C2061_GC_ESCORT_SWEEP();
            // C2077 steps by two from 20771002 to 20771008, skips 20771010, covers 20771012 and
            // 20771014, skips 20771016, then continues from 20771018 to 20771022.
            case 20771002:
                return new C2077_GC_GET_PVP_OPEN_INFO();
            case 20771004:
                return new C2077_GC_GET_FAIR_PLAY_INFO();
            case 20771006:
                return new C2077_GC_FAIR_PLAY_MATCH_INFO();
            case 20771008:
                return new C2077_GC_GET_FAIR_PLAY_EMBATTLE_INFO();
            case 20771012:
                return new C2077_GC_GET_FAIR_PLAY_PLAYER_INFO();
            case 20771014:
                return new C2077_GC_PUSH_FAIR_PLAY_SCORE();
            case 20771018:
                return new C2077_GC_FAIR_PLAY_MATCH_OUT_TIME();
            case 20771020:
                return new C2077_GC_GET_FAIR_PLAY_GOODS();
            case 20771022:
                return new C2077_GC_FAIR_PLAY_BUY_GOODS();
            // C2047 keys run from 20471002 through 20471012 in steps of two, with no holes.
            case 20471002:
                return new C2047_GC_GET_FARM_INFO();
            case 20471004:
                return new C2047_GC_PLANT_SEED();
            case 20471006:
                return new C2047_GC_RECEIVE_PLANT();
            case 20471008:
                return new C2047_GC_OPEN_LAND();
            case 20471010:
                return new C2047_GC_QUICK_FINISH();
            case 20471012:
                return new C2047_GC_CLEAN_PLANT();
            // The C2004 run is the densest: most keys from 20041001 to 20041035 are consecutive.
            // Only 20041004, 20041006, 20041008, 20041010, 20041024 and 20041027 are left out in
            // that stretch, and those return null.
            case 20041001:
                return new C2004_GC_FIGHT_INIT();
            case 20041002:
                return new C2004_GC_ADD_CONTROL();
            case 20041003:
                return new C2004_GC_CASE_SKILL();
            case 20041005:
                return new C2004_GC_CASE_ATTACK();
            case 20041007:
                return new C2004_GC_CASE_CARD();
            case 20041009:
                return new C2004_GC_CASE_GENERAL();
            case 20041011:
                return new C2004_GC_CASE_RELIEF();
            case 20041012:
                return new C2004_GC_ADD_BUFF();
            case 20041013:
                return new C2004_GC_REMOVE_BUFF();
            case 20041014:
                return new C2004_GC_TRIGGER();
            case 20041015:
                return new C2004_GC_TROOP_ATTR();
            case 20041016:
                return new C2004_GC_SNEER();
            case 20041017:
                return new C2004_GC_TROOP_DIE();
            case 20041018:
                return new C2004_GC_UPDATE_HP();
            case 20041019:
                return new C2004_GC_INIT_CARDS();
            case 20041020:
                return new C2004_GC_ADD_CARDS();
            case 20041021:
                return new C2004_GC_INIT_GENERAL();
            case 20041022:
                return new C2004_GC_INIT_RELIEF_SKILL();
            case 20041023:
                return new C2004_GC_UPDATE_PROVISION();
            case 20041025:
                return new C2004_GC_SURRENDER();
            case 20041026:
                return new C2004_GC_WIN();
            case 20041028:
                return new C2004_GC_STAND_TO();
            case 20041029:
                return new C2004_GC_BEGIN_FIGHT();
            case 20041030:
                return new C2004_GC_READY_FIGHT_END();
            case 20041031:
                return new C2004_GC_SKILL_ADD_TROOP();
            case 20041032:
                return new C2004_GC_FIGHT_INIT_END();
            case 20041033:
                return new C2004_GC_ADD_FIGHT_STATE();
            case 20041034:
                return new C2004_GC_REMOVE_FIGHT_STATE();
            case 20041035:
                return new C2004_GC_PHYSICAL_EFFECT();
            // Past 20041035 the gaps widen. Within this stretch 20041036, 20041038, 20041045,
            // 20041053, 20041056 and 20041063 have no case.
            case 20041037:
                return new C2004_GC_FULL_FOOD();
            case 20041039:
                return new C2004_GC_ENEMY_GENERAL();
            case 20041040:
                return new C2004_GC_ENEMY_SKILL();
            case 20041041:
                return new C2004_GC_ENEMY_CARD();
            case 20041042:
                return new C2004_GC_TROOP_DIALOG();
            case 20041043:
                return new C2004_GC_ENEMY_EMBATTLE();
            case 20041044:
                return new C2004_GC_GUIDANCE_START();
            case 20041046:
                return new C2004_GC_GUIDANCE_END();
            case 20041047:
                return new C2004_GC_BETRAY();
            case 20041048:
                return new C2004_GC_UPDATE_WAVE();
            case 20041049:
                return new C2004_GC_STAB();
            case 20041050:
                return new C2004_GC_CHARGE();
            case 20041051:
                return new C2004_GC_SEND_MESSAGE();
            case 20041052:
                return new C2004_GC_CAN_TRIGGER_SKILL();
            case 20041054:
                return new C2004_GC_TRIGGER_SKILL();
            case 20041055:
                return new C2004_GC_NEXT_FIGHT_STATE();
            case 20041057:
                return new C2004_GC_BATTLE_WIN();
            case 20041058:
                return new C2004_GC_BATTLE_ING_ABNORMAL();
            case 20041059:
                return new C2004_GC_IMMUNE_EFFECT();
            case 20041060:
                return new C2004_GC_PUSH_SKILL();
            case 20041061:
                return new C2004_GC_BATTLE_TIP();
            case 20041062:
                return new C2004_GC_BUFF();
            case 20041064:
                return new C2004_GC_BUFF_USE();
            case 20041065:
                return new C2004_GC_ADD_SCENE_SPECIAL();
            case 20041066:
                return new C2004_GC_PLAYER_RESULT_FIGHT();
            // The last C2004 keys go by two from 20041069 to 20041077. So 20041067, 20041068,
            // 20041070, 20041072, 20041074 and 20041076 all yield null.
            case 20041069:
                return new C2004_GC_GET_BATTLE_INFO();
            case 20041071:
                return new C2004_GC_GET_BATTLE_SCENCE_EFFECTS_INFO();
            case 20041073:
                return new C2004_GC_GET_BATTLE_BUFF_INFO();
            case 20041075:
                return new C2004_GC_GET_BATTLE_ENEMY_INFO();
            case 20041077:
                return new C2004_GC_FOOD_USE();
            // C2009 starts at 20096077, jumps to 20096079 and then to 20096082, and mixes steps of
            // one and two up to 20096126. For instance, 20096080, 20096081 and 20096116 are
            // unmapped.
            case 20096077:
                return new C2009_GC_FRIEND();
            case 20096079:
                return new C2009_GC_FRIEND_RECOMMEND();
            case 20096082:
                return new C2009_GC_FRIEND_LINE_ON();
            case 20096083:
                return new C2009_GC_FRIEND_LINE_DOWN();
            case 20096085:
                return new C2009_GC_FRIEND_ADD();
            case 20096086:
                return new C2009_GC_FRIEND_ADD_PUSH();
            case 20096088:
                return new C2009_GC_FRIEND_ADD_AGREE();
            case 20096090:
                return new C2009_GC_FRIEND_ADD_REFUSE();
            case 20096091:
                return new C2009_GC_FRIEND_ADD_REFUSE_PUSH();
            case 20096093:
                return new C2009_GC_FRIEND_ADD_LIST();
            case 20096095:
                return new C2009_GC_FRIEND_CLEAR_ADD_LIST();
            case 20096097:
                return new C2009_GC_FRIEND_REMOVE();
            case 20096098:
                return new C2009_GC_FRIEND_REMOVE_PUSH();
            // The PVP-named C2009 keys are 20096100, 20096101, 20096103, 20096104, 20096106,
            // 20096107, 20096108, 20096109, 20096111, 20096112 and 20096114. Each maps to its own
            // type, while 20096102, 20096105, 20096110 and 20096113 return null.
            case 20096100:
                return new C2009_GC_FRIEND_PVP();
            case 20096101:
                return new C2009_GC_FRIEND_PVP_PUSH();
            case 20096103:
                return new C2009_GC_FRIEND_PVP_FEEDBACK();
            case 20096104:
                return new C2009_GC_FRIEND_PVP_FEEDBACK_PUSH();
            case 20096106:
                return new C2009_GC_FRIEND_PVP_AGREE();
            case 20096107:
                return new C2009_GC_FRIEND_PVP_AGREE_PUSH();
            case 20096108:
                return new C2009_GC_FRIEND_PVP_START();
            case 20096109:
                return new C2009_GC_FRIEND_PVP_FINISH();
            case 20096111:
                return new C2009_GC_FRIEND_PVP_REFUSE();
            case 20096112:
                return new C2009_GC_FRIEND_PVP_REFUSE_PUSH();
            case 20096114:
                return new C2009_GC_FRIEND_PVP_ALL_REFUSE();
            case 20096118:
                return new C2009_GC_FRIEND_FIND();
            case 20096120:
                return new C2009_GC_FRIEND_DETAIL();
            case 20096121:
                return new C2009_GC_FRIEND_UPPER_LIMIT();
            case 20096122:
                return new C2009_GC_FRIEND_UPDATE_NAME();
            case 20096123:
                return new C2009_GC_FRIEND_READ_BATTLE_FAIL();
            case 20096125:
                return new C2009_GC_FRIEND_APPLY_AGREE_ALL();
            case 20096126:
                return new C2009_GC_FRIEND_AGREE_ALL();
            // Steps of two from 20096128 to 20096136 close the C2009 run.
            case 20096128:
                return new C2009_GC_FRIEND_GET_GIVE_RATION();
            case 20096130:
                return new C2009_GC_FRIEND_GIVE_RATION();
            case 20096132:
                return new C2009_GC_FRIEND_RECEIVE_RATION();
            case 20096134:
                return new C2009_GC_FRIEND_RECEIVE_ALL_RATION();
            case 20096136:
                return new C2009_GC_FRIEND_PUSH_GIVE_RATION();
            // C2025 maps 20258201, 20258202 and 20258204; 20258203 returns null. The CHECK and
            // RECEIVE names here match C2050 types, but keys of the form 2025 can only yield C2025
            // classes.
            case 20258201:
                return new C2025_GC_FRIST_RECHARGE_CHECK();
            case 20258202:
                return new C2025_GC_FRIST_RECHARGE_PUSH();
            case 20258204:
                return new C2025_GC_FRIST_RECHARGE_RECEIVE();
            // C2067 has the single key 20671002. C2078 below uses 20781002 to 20781008 in steps of
            // two.
            case 20671002:
                return new C2067_GC_GET_FUBEN_INFO();
            case 20781002:
                return new C2078_GC_GET_GANG_BOSS_INFO();
            case 20781004:
                return new C2078_GC_GET_GANG_BOSS_RANKS();
            case 20781006:
                return new C2078_GC_GET_GANG_BOSS_REWARD();
            case 20781008:
                return new C2078_GC_ATTACK_GANG_BOSS();
            // The C2035 run steps by two from 20351002 to 20351084, then has 20351085, then steps
            // by two again from 20351088 to 20351100, and ends with 20351104 and 20351106. Keys
            // such as 20351086 and 20351102 return null.
            case 20351002:
                return new C2035_GC_GET_GANG_LIST();
            case 20351004:
                return new C2035_GC_GET_GANG();
            case 20351006:
                return new C2035_GC_GET_APPLYES();
            case 20351008:
                return new C2035_GC_APPLY_GANG();
            case 20351010:
                return new C2035_GC_CREATE_GANG();
            case 20351012:
                return new C2035_GC_HANDLE_APPLYES();
            case 20351014:
                return new C2035_GC_APPOINT();
            case 20351016:
                return new C2035_GC_GANG_KICK();
            case 20351018:
                return new C2035_GC_SET_INFO();
            case 20351020:
                return new C2035_GC_GET_SHOP();
            case 20351022:
                return new C2035_GC_GANG_BUY();
            case 20351024:
                return new C2035_GC_PUSH_APPLYES();
            case 20351026:
                return new C2035_GC_PUSH_JOB();
            case 20351028:
                return new C2035_GC_PUSH_KICK();
            case 20351030:
                return new C2035_GC_PUSH_NEW_MEMBER();
            case 20351032:
                return new C2035_GC_PUSH_GANG_INFO();
            case 20351034:
                return new C2035_GC_GANG_SEARCH();
            case 20351036:
                return new C2035_GC_PUSH_NEW_APPLY();
            case 20351038:
                return new C2035_GC_PUSH_ONLINE();
            case 20351040:
                return new C2035_GC_GANG_DISMISS();
            case 20351042:
                return new C2035_GC_CANCEL_GANG_DISMISS();
            case 20351044:
                return new C2035_GC_PUSH_DISMISS();
            case 20351046:
                return new C2035_GC_PUSH_NEW_GANG();
            case 20351048:
                return new C2035_GC_GANG_EXIT();
            case 20351050:
                return new C2035_GC_PUSH_MEMBER_NAME();
            case 20351052:
                return new C2035_GC_GET_GANG_HALL();
            case 20351054:
                return new C2035_GC_GET_GANG_LEVEL_INFO();
            case 20351056:
                return new C2035_GC_GANG_LEVEL_UP();
            case 20351058:
                return new C2035_GC_GET_MEMBERS();
            case 20351060:
                return new C2035_GC_OTHER_GANGS();
            case 20351062:
                return new C2035_GC_GANG_WORSHIP();
            case 20351064:
                return new C2035_GC_GANG_TASKS();
            case 20351066:
                return new C2035_GC_GANG_SUBMIT_TASK();
            case 20351068:
                return new C2035_GC_GANG_REFRESH_TASK();
            case 20351070:
                return new C2035_GC_GANG_GET_MERCENARY();
            case 20351072:
                return new C2035_GC_GANG_HOLD_MERCENARY();
            case 20351074:
                return new C2035_GC_GANG_BACK_MERCENARY();
            case 20351076:
                return new C2035_GC_GANG_GET_ALL_MERCENARY();
            case 20351078:
                return new C2035_GC_GANG_RENT_MERCENARY();
            case 20351080:
                return new C2035_GC_GANG_ACCEPT_TASK();
            case 20351082:
                return new C2035_GC_CANCEL_APPLY_GANG();
            case 20351084:
                return new C2035_GC_GET_GANG_MERCENARY();
            // 20351085 is the only odd C2035 key. It sits directly after 20351084, and the even
            // step resumes at 20351088.
            case 20351085:
                return new C2035_GC_GANG_LOG_LINE();
            case 20351088:
                return new C2035_GC_GANG_UPDATE_NAME();
            case 20351090:
                return new C2035_GC_GANG_MERCENARY_MARK();
            case 20351092:
                return new C2035_GC_MODIFY_APPROVE_RULE();
            case 20351094:
                return new C2035_GC_GANG_EXIT_AND_APPLY();
            case 20351096:
                return new C2035_GC_GANG_BUY_FEAST();
            case 20351098:
                return new C2035_GC_GANG_RECEIVE_FEAST();
            case 20351100:
                return new C2035_GC_GET_FEAST_INFO();
            case 20351104:
                return new C2035_GC_GANG_OPEN_RED_ENVELOPE();
            case 20351106:
                return new C2035_GC_PLAYER_GANG_CHANGE();
            // C2062 steps by two from 20621002 to 20621022, then jumps to 20621034 and 20621036,
            // and resumes at 20621044. Keys 20621024 to 20621032 therefore have no case.
            case 20621002:
                return new C2062_GC_APPLY_GANG_WAR();
            case 20621004:
                return new C2062_GC_GET_GANG_WAR_ATTACK_INFO();
            case 20621006:
                return new C2062_GC_JOIN_GANG_WAR_SECEN();
            case 20621008:
                return new C2062_GC_GANG_WAR_START_MOVE();
            case 20621010:
                return new C2062_GC_GANG_WAR_END_MOVE();
            case 20621012:
                return new C2062_GC_GANG_WAR_START_FIGHT();
            case 20621014:
                return new C2062_GC_GANG_WAR_GET_PLAYER_RANK();
            case 20621016:
                return new C2062_GC_GANG_WAR_GET_GANG_RANK();
            case 20621018:
                return new C2062_GC_EXIT_GANG_WAR_SECEN();
            case 20621020:
                return new C2062_GC_GANG_WAR_GET_POINT_INFO();
            case 20621022:
                return new C2062_GC_GANG_WAR_GET_POINT_PROGRESS();
            case 20621034:
                return new C2062_GC_GANG_WAR_PUSH_REQUEST_FAIL();
            case 20621036:
                return new C2062_GC_GET_GANG_WAR_STATE();
            // After 20621036 the next key is 20621044, so 20621038, 20621040 and 20621042 return
            // null. From here the run goes by two up to 20621064.
            case 20621044:
                return new C2062_GC_GANG_WAR_PUSH_STATE();
            case 20621046:
                return new C2062_GC_GANG_WAR_UPDATE_SECEN_INFO();
            case 20621048:
                return new C2062_GC_GANG_WAR_GET_HIS_GANG_RANK();
            case 20621050:
                return new C2062_GC_GANG_WAR_GET_HIS_PLAYER_RANK();
            case 20621052:
                return new C2062_GC_GANG_WAR_LEADER_COMMAND();
            case 20621054:
                return new C2062_GC_GANG_WAR_PUSH_LEADER_CMD();
            case 20621056:
                return new C2062_GC_GANG_WAR_END_TIME();
            case 20621058:
                return new C2062_GC_GANG_WAR_NOTICE_LEADER_MOVE();
            case 20621060:
                return new C2062_GC_GANG_WAR_PUSH_POINT_ALERT();
            case 20621062:
                return new C2062_GC_GANG_WAR_PUSH_RANK();
            case 20621064:
                return new C2062_GC_GANG_WAR_PUSH_POINT_CHANGE();
            // C2034 has two keys, 20346571 and 20346573, so 20346572 falls through to default.
            case 20346571:
                return new C2034_GC_GOLDENTOUCH_MAIN();
            case 20346573:
                return new C2034_GC_GOLDENTOUCH_USE();
            // C2023 covers 20231002 through 20231005 consecutively, then 20231009 and 20231011.
            // Keys 20231006, 20231007, 20231008 and 20231010 return null.
            case 20231002:
                return new C2023_GC_CONTAINER();
            case 20231003:
                return new C2023_GC_UPDATE_ITEM_NUMB();
            case 20231004:
                return new C2023_GC_ADD_ITEM();
            case 20231005:
                return new C2023_GC_REMOVE_ITEM();
            case 20231009:
                return new C2023_GC_SELL();
            case 20231011:
                return new C2023_GC_USE();
            // C2064 maps 20641002 and 20641004, then 20641008 to 20641012 by two; 20641006 is
            // absent.
            case 20641002:
                return new C2064_GC_LAW_SYSTEM();
            case 20641004:
                return new C2064_GC_LAW_EQUIP();
            case 20641008:
                return new C2064_GC_LAW_COMPOSE();
            case 20641010:
                return new C2064_GC_LAW_RESOLVE();
            case 20641012:
                return new C2064_GC_LAW_CLEAR_EQUIP();
            // C2021 has two consecutive keys, 20218002 and 20218003.
            case 20218002:
                return new C2021_GC_LEVEL_INFO();
            case 20218003:
                return new C2021_GC_LEVEL_GET_EXP();
            // C2014 keys jump from 20146602 to 20146612, step by two to 20146624, then jump to
            // 20146632. From 20146638 they mix steps of one and two up to 20146647. Values
            // 20146604 to 20146610 and 20146626 to 20146630 have no case.
            case 20146602:
                return new C2014_GC_MAINMAP_JOIN();
            case 20146612:
                return new C2014_GC_MAINMAP_LEAVE();
            case 20146614:
                return new C2014_GC_MAINMAP_QUARTS_OPEN();
            case 20146616:
                return new C2014_GC_MAINMAP_QUARTS_UPGRADE();
            case 20146618:
                return new C2014_GC_MAINMAP_QUARTS_COLLECT();
            case 20146620:
                return new C2014_GC_MAINMAP_QUARTS_GARRISON();
            case 20146622:
                return new C2014_GC_MAINMAP_QUARTS_DODGE();
            case 20146624:
                return new C2014_GC_MAINMAP_QUARTS_INFO();
            case 20146632:
                return new C2014_GC_MAINMAP_CORPS_VGTK();
            case 20146634:
                return new C2014_GC_MAINMAP_CORPS_FAILED();
            case 20146636:
                return new C2014_GC_MAINMAP_CORPS_WIN();
            case 20146638:
                return new C2014_GC_MAINMAP_CORPS_CANCEL();
            case 20146639:
                return new C2014_GC_MAINMAP_CORPS_PUSH();
            case 20146641:
                return new C2014_GC_QUART_START_UPGRADE();
            case 20146643:
                return new C2014_GC_QUART_CHECK_UPGRADE();
            case 20146644:
                return new C2014_GC_MAINMAP_CORPS_BATTLEEND();
            case 20146646:
                return new C2014_GC_MAINMAP_QUART_BATTLE();
            case 20146647:
                return new C2014_GC_MAINMAP_QUART_BATTLE_RESULT();
            // C2013 steps by two from 20131002 to 20131014.
            case 20131002:
                return new C2013_GC_GET_MISSIONS();
            case 20131004:
                return new C2013_GC_SUBMIT_MISSION();
            case 20131006:
                return new C2013_GC_MISSION_UPDATE();
            case 20131008:
                return new C2013_GC_ADD_MISSION();
            case 20131010:
                return new C2013_GC_MISSION_TALK();
            case 20131012:
                return new C2013_GC_MISSION_PLAYER_NAME();
            case 20131014:
                return new C2013_GC_FRISH_BATTLE();
            // C2022 maps 20228021 and 20228023; 20228022 returns null.
            case 20228021:
                return new C2022_GC_NEWGUID_SAVE();
            case 20228023:
                return new C2022_GC_NEWGUID_REQUEST();
            // C2075 steps by two from 20751002 to 20751012.
            case 20751002:
                return new C2075_GC_NOOB_WEEK_BASE_INFO();
            case 20751004:
                return new C2075_GC_NOOB_WEEK_DAY_INFO();
            case 20751006:
                return new C2075_GC_NOOB_WEEK_BUY();
            case 20751008:
                return new C2075_GC_NOOB_WEEK_MARK();
            case 20751010:
                return new C2075_GC_NOOB_WEEK_SUBMIT_DAY_TASK();
            case 20751012:
                return new C2075_GC_NOOB_WEEK_SUBMIT_WEEK_TASK();
            // The C2001 run is not in numeric order: 20010100 is listed first and 20010201 second,
            // then 20010103 onward. Because case order does not affect matching, 20010201 still
            // returns C2001_GC_PLATFORM_AUTH. Keys 20010101, 20010102 and 20010104 have no case.
            case 20010100:
                return new C2001_GC_HEART();
            case 20010201:
                return new C2001_GC_PLATFORM_AUTH();
            case 20010103:
                return new C2001_GC_PLAYER();
            case 20010105:
                return new C2001_GC_CREATE();
            case 20010107:
                return new C2001_GC_DELETE();
            case 20010109:
                return new C2001_GC_LOGIN();
            // From 20010109 to 20010117 the C2001 keys are consecutive. After that the spacing is
            // irregular; for instance, 20010118, 20010119 and 20010121 are unmapped.
            case 20010110:
                return new C2001_GC_GS_DOWN();
            case 20010111:
                return new C2001_GC_UPDATE_GOLD();
            case 20010112:
                return new C2001_GC_UPDATE_DIAMOND();
            case 20010113:
                return new C2001_GC_BASIS();
            case 20010114:
                return new C2001_GC_SYSTEM_OPEN();
            case 20010115:
                return new C2001_GC_OUTPUT();
            case 20010116:
                return new C2001_GC_ADD_SYSOPEN();
            case 20010117:
                return new C2001_GC_UPDATE_RATION();
            case 20010120:
                return new C2001_GC_PLAYER_UPDATE_ICON();
            case 20010122:
                return new C2001_GC_PLAYER_UPDATE_NAME();
            case 20010123:
                return new C2001_GC_CONSUME();
            case 20010125:
                return new C2001_GC_PLAYER_SYSTEM_ATTR();
            case 20010127:
                return new C2001_GC_BUY_RATIONS();
            case 20010129:
                return new C2001_GC_CONN_REAUTH();
            case 20010132:
                return new C2001_GC_CONN_HEART();
            case 20010134:
                return new C2001_GC_FIGHT_DROPS();
            case 20010136:
                return new C2001_GC_ACTIVITY_NOTICE();
            case 20010138:
                return new C2001_GC_REWARDS();
            case 20010139:
                return new C2001_GC_PLAYER_INFO();
            case 20010140:
                return new C2001_GC_PUSH_SWORD();
            case 20010142:
                return new C2001_GC_CROSS_SERVER_RANKLIST_LIST();
            case 20010144:
                return new C2001_GC_OUTPUT_REWARD();
            case 20010146:
                return new C2001_GC_GET_FUNCTION_STATUS();
            // Later C2001 keys skip values such as 20010148 and 20010160, which come back null.
            // The run ends at 20010164.
            case 20010150:
                return new C2001_GC_RE_LOGIN();
            case 20010152:
                return new C2001_GC_SERVER_CLOSE();
            case 20010154:
                return new C2001_GC_GET_RATION_CD();
            case 20010156:
                return new C2001_GC_UPLOAD_LOGS();
            case 20010158:
                return new C2001_GC_GET_PLAYER_INFO();
            case 20010162:
                return new C2001_GC_PUSH_MEREG_NAME();
            case 20010164:
                return new C2001_GC_PUSH_GM_OPERATION();
            // C2020 keys appear in two places: 20201002 to 20201008 here and 20201020 further
            // down. Their place in the switch does not matter, and 20201010 through 20201018 are
            // unmapped.
            case 20201002:
                return new C2020_GC_PUB_FREE_DRINK();
            case 20201004:
                return new C2020_GC_PUB_DRINK();
            case 20201006:
                return new C2020_GC_PUB_EXCHARGE();
            case 20201008:
                return new C2020_GC_PUB_BUY_WINE();
            // 20591007 is listed before 20591006. Order has no effect, so 20591006 still returns
            // C2059_GC_PYRAMID_CHEST, and 20591005 returns null.
            case 20591002:
                return new C2059_GC_PYRAMID_SYSTEM();
            case 20591004:
                return new C2059_GC_PYRAMID_DUN();
            case 20591007:
                return new C2059_GC_PYRAMID_DUN_RESULT();
            case 20591006:
                return new C2059_GC_PYRAMID_CHEST();
            // C2006 steps by two from 20061002 to 20061012, skips to 20061020, and after 20061026
            // has the odd key 20061027 before continuing by two to 20061040. Keys 20061014 to
            // 20061018 return null.
            case 20061002:
                return new C2006_GC_QUALIFYING_INFO();
            case 20061004:
                return new C2006_GC_QUALIFYING_STATE();
            case 20061006:
                return new C2006_GC_QUALIFYING_MATCH();
            case 20061008:
                return new C2006_GC_QUALIFYING_REMOVE_MATCH();
            case 20061010:
                return new C2006_GC_QUALIFYING_OPPONENT();
            case 20061012:
                return new C2006_GC_QUALIFYING_RECEIVE_TREASURE();
            case 20061020:
                return new C2006_GC_ADD_TREASURE();
            case 20061022:
                return new C2006_GC_QUALIFYING_DATA();
            case 20061024:
                return new C2006_GC_PVP_FINISH();
            case 20061026:
                return new C2006_GC_UPDATE_QUARTZ();
            case 20061027:
                return new C2006_GC_WOOD_TREASURE_TIME();
            case 20061028:
                return new C2006_GC_C_WIN_TREASURE_TIME();
            case 20061030:
                return new C2006_GC_GET_PLAYER_SEASON_INFO();
            case 20061032:
                return new C2006_GC_GET_TOTAL_SEASON_INFO();
            case 20061034:
                return new C2006_GC_GET_SEASON_HISTROY_INFO();
            case 20061036:
                return new C2006_GC_RECEIVE_SEASON_REWARDS();
            case 20061038:
                return new C2006_GC_PUSH_SEASON_REWARDS();
            case 20061040:
                return new C2006_GC_APPLY_MATCH_QUALIFYING();
            // C2017 has the single key 20171002. C2066 and C2018 below each have three keys
            // stepping by two from 20661002 and 20181002.
            case 20171002:
                return new C2017_GC_RANKLIST_LIST();
            case 20661002:
                return new C2066_GC_GET_RECHARGE_GIFTS();
            case 20661004:
                return new C2066_GC_BUY_RECHARGE_GIFT();
            case 20661006:
                return new C2066_GC_ADD_RECHARGE_GIFT();
            case 20181002:
                return new C2018_GC_GET_GOODS();
            case 20181004:
                return new C2018_GC_GET_MONTH_CARD_INFO();
            case 20181006:
                return new C2018_GC_RECEIVE_MONTH_CARD_REWARD();
            // This second C2020 entry is apart from the run above but behaves exactly as if it
            // were listed there.
            case 20201020:
                return new C2020_GC_REMINDER();
            // C2002 maps 20021002, 20021004, 20021005, 20021006, 20021008, 20021009 and 20021014,
            // with 20021014 written before 20021008. Keys 20021003, 20021007 and 20021010 return
            // null.
            case 20021002:
                return new C2002_GC_MOVE();
            case 20021004:
                return new C2002_GC_STOP();
            case 20021005:
                return new C2002_GC_DELETE_VISUAL();
            case 20021006:
                return new C2002_GC_ADD_TROOP();
            case 20021014:
                return new C2002_GC_ADD_SCENE_SKILL();
            case 20021008:
                return new C2002_GC_PATH_MOVE();
            case 20021009:
                return new C2002_GC_SERVER_STOP();
            // C2072 has three keys stepping by two from 20721002 to 20721006.
            case 20721002:
                return new C2072_GC_SERVER_TASK_GET_LIST();
            case 20721004:
                return new C2072_GC_SERVER_TASK_SUBMIT();
            case 20721006:
                return new C2072_GC_SERVER_TASK_UPDATE();
            // C2026 keys are odd: 20268031 to 20268037 in steps of two, so 20268032 is unmapped.
            case 20268031:
                return new C2026_GC_SETTING();
            case 20268033:
                return new C2026_GC_SETTING_OPTION();
            case 20268035:
                return new C2026_GC_CDKEY();
            case 20268037:
                return new C2026_GC_GM_MSG();
            // C2046 steps by two from 20461002 to 20461006.
            case 20461002:
                return new C2046_GC_STORE_GET_GOODS();
            case 20461004:
                return new C2046_GC_STORE_BUY_GOODS();
            case 20461006:
                return new C2046_GC_STORE_REFRESH_GOODS();
            // C2008 maps 20086002, 20086004 and 20086005, then goes by two up to 20086014, jumps
            // to 20086018, and goes by two again up to 20086024. Key 20086016 returns null.
            case 20086002:
                return new C2008_GC_STRATEGOS();
            case 20086004:
                return new C2008_GC_COMPOUND();
            case 20086005:
                return new C2008_GC_ADD_STRATEGOS();
            case 20086006:
                return new C2008_GC_UPDATE_STRATEGOS();
            case 20086008:
                return new C2008_GC_ADD_STAR();
            case 20086010:
                return new C2008_GC_SKILL_UPGRADE();
            case 20086012:
                return new C2008_GC_STRATEGOS_MAIN();
            case 20086014:
                return new C2008_GC_STRATEGOS_UPGRADE_LEVEL_ITEM();
            case 20086018:
                return new C2008_GC_STRATEGOS_EQUIP();
            case 20086020:
                return new C2008_GC_EMBATTLE_UPDATE();
            case 20086022:
                return new C2008_GC_STRATEGOS_EQUIP_UNINSTALL();
            case 20086024:
                return new C2008_GC_EQUIP_ADVANCED();
            // C2015 steps by two from 20156702 to 20156712.
            case 20156702:
                return new C2015_GC_TECH_JOIN();
            case 20156704:
                return new C2015_GC_TECH_RECORD();
            case 20156706:
                return new C2015_GC_TECH_UPGRADE();
            case 20156708:
                return new C2015_GC_TECH_RESET();
            case 20156710:
                return new C2015_GC_TECH_CORPS_LIST();
            case 20156712:
                return new C2015_GC_TECH_OPEN_CORPS();
            // C2080 steps by two from 20801002 to 20801026, with no holes.
            case 20801002:
                return new C2080_GC_TOWER_SYSTEM();
            case 20801004:
                return new C2080_GC_TOWER_BATTLE_INFO();
            case 20801006:
                return new C2080_GC_TOWER_EXCHANGE_INFO();
            case 20801008:
                return new C2080_GC_TOWER_EXCHANGE_RESULT();
            case 20801010:
                return new C2080_GC_TOWER_REWARD_RESULT();
            case 20801012:
                return new C2080_GC_TOWER_REQUEST_FIGHT();
            case 20801014:
                return new C2080_GC_TOWER_BATTLE_RESULT();
            case 20801016:
                return new C2080_GC_TOWER_SHOP_BUY();
            case 20801018:
                return new C2080_GC_TOWER_LEVELUP();
            case 20801020:
                return new C2080_GC_TOWER_RESOURCE_INFO();
            case 20801022:
                return new C2080_GC_TOWER_REWARD_INFO();
            case 20801024:
                return new C2080_GC_TOWER_STAR_TREASURE();
            case 20801026:
                return new C2080_GC_TOWER_SHOP_LIST();
            // 20248100 is listed first in the C2024 run even though it is larger than the 20248008
            // and 20248010 that follow. Only these three C2024 keys map to a type.
            case 20248100:
                return new C2024_GC_VIP_UPGRADE_PUSH();
            case 20248008:
                return new C2024_GC_VIP_GOODS_LIST();
            case 20248010:
                return new C2024_GC_VIP_RECEIVE_GOODS();
            // C2063 maps 20631002 to 20631008 by two, then 20631009.
            case 20631002:
                return new C2063_GC_VIP_SHOP_INFO();
            case 20631004:
                return new C2063_GC_VIP_SHOP_BUY();
            case 20631006:
                return new C2063_GC_VIP_SHOP_RESIDENT();
            case 20631008:
                return new C2063_GC_VIP_SHOP_REFRESH();
            case 20631009:
                return new C2063_GC_VIP_SHOP_CAN_BUY();
            // C2068 steps by two from 20681002 to 20681026, and 20681026 is the last case before
            // default.
            case 20681002:
                return new C2068_GC_GET_WAR_TOP_INFO();
            case 20681004:
                return new C2068_GC_WAR_GOD_BUY_TOKEN();
            case 20681006:
                return new C2068_GC_WAR_GOD_GET_HELP_BOX();
            case 20681008:
                return new C2068_GC_WAR_GOD_BUY_DUNGEON();
            case 20681010:
                return new C2068_GC_WAR_GOD_FIGHT();
            case 20681012:
                return new C2068_GC_WAR_GOD_SWEEP();
            case 20681014:
                return new C2068_GC_WAR_GOD_SEEK_HELP();
            case 20681016:
                return new C2068_GC_WAR_GOD_GET_DUNGEON_BOX();
            case 20681018:
                return new C2068_GC_WAR_GOD_HELP();
            case 20681020:
                return new C2068_GC_WAR_GOD_PUSH_HELP();
            case 20681022:
                return new C2068_GC_WAR_GOD_PUSH_HELP_RESULT();
            case 20681024:
                return new C2068_GC_WAR_GOD_PUSH_DUNGEON_UNLOCK();
            case 20681026:
                return new C2068_GC_WAR_GOD_PUSH_LOG();
            // Any key not matched above ends up here, for example 0, -1, 20166803 or any value in
            // one of the gaps. The caller gets null rather than an exception, so the result must
            // be checked for null before use.
            default:
                return null;
        }
    }

    /// <summary>
    /// Public parameterless constructor with an empty body. The class has no instance state, so no
    /// instance is needed to call the static CreateProtocol.
    /// </summary>
    public ProtocolFactory()
    {
    }
}

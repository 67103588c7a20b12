/// <summary>
/// 战斗类型
/// 按照模块划分
///</summary>
public enum BattleType
{
    Normal = 0,
    Conquest = 10001,
    Friend = 10002,
    Chaos = 10003,
    /// <summary>
    /// Values jump from 10003 to 10009, so 10004 to 10008 name no member here. Casting one of those
    /// numbers gives an unnamed value.
    /// </summary>
    City_Dungeon = 10009,  //城镇副本
    Conquest_Robot = 10010, //天下争锋机器人
    City_War = 10011,  
    Newguid = 10012,  //新手引导
    Channel = 10013,  //通天塔

    Pyramid = 10014, //金字塔
    Colosseum = 10015, // 竞技场
    Escort = 10016, // 押镖
    Diamond = 10017, // 钻石副本
    GangWar = 10018,        // 麒麟战-玩家
    GangWar_AI = 10019,    	// 麒麟战-AI
    CruciataShaowWar = 10020,    // 十字军山谷战
    Contest = 10021,    	// 战武祭
    FairPlaying = 10022,   //阵容试炼
    GangBoss = 10023,   //帮派BOSS挑战
	Tower = 10024, //君临天下 普通
	TowerBattle = Tower,
	ARENA_FIGHT = 10025,
	BATTLE_CITY_FIGHT = 10026,
	BATTLE_CITY_WAR = BATTLE_CITY_FIGHT, // the tiles' name for the panel's city war lineup
	BATTLE_FAIR_PLAY = FairPlaying,
	BATTLE_LOCAL_PVP = FairPlaying,
	BATTLE_TYPE_QUALIFYING = FairPlaying, // the fair-play match (FairPlayingPanel, BattleMatchPanel)
	BATTLE_YUNSHI_3 = 10031,
	BT_ESCOR_DUN = 10032,
	CITY_WAR_FIGHT = City_War, // a stronghold siege (CityWarSiegePanel)
	COMMERCE_SCIENCE = 10034,
	COUNTRY_KING = 10035,
	FAIRPLAY = FairPlaying,
	GANG_BOSS = 10037,
	GangCityWin = 10038,
	GangFramWin = 10039,
	MEETKING = 10040,
	MILITARY_SCIENCE = 10041,
	POINTUPBOSS = 10042,
	QUALIFY = 10043,
	XUELON = 10044,
}

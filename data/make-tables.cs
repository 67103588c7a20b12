#:project ../Civil.csproj
#:property PublishAot=false
// Writes the shipped config tables, data/config/<table>.bytes, through the rows' own Write: the rows one
// after another. Run from the repository root:
//     dotnet run --file data/make-tables.cs -p:UseArtifactsOutput=true -p:ArtifactsPath=/tmp/make-tables
using System.IO;

Save("localization",
	new LocalizationData { id = 1, name = "notice_title", content = "Notice" },
	new LocalizationData { id = 2, name = "common_ok", content = "OK" },
	new LocalizationData { id = 3, name = "chonglianchangshi", content = "Retry" },
	new LocalizationData { id = 4, name = "login_networkbusy_retry", content = "The network is busy. Try again?" },
	new LocalizationData { id = 5, name = "queren_31", content = "Confirm" },
	new LocalizationData { id = 6, name = "vip_recharge_function_not_open", content = "Recharge is not open yet." },
	new LocalizationData { id = 7, name = "error_1", content = "The server is busy." },
	new LocalizationData { id = 8, name = "error_2", content = "Not enough gold." });
Save("errorCode",
	new ErrorCodeData { id = 1, __tip = "error_1" },
	new ErrorCodeData { id = 2, __tip = "error_2" });
// 2 a stronghold attack cost's pack, 501 top card quality, 701 top card star, 901 world chat VIP level, 1801
// free gold draws a day, 1901 extra vitality; 2062003 guild war shown, 2062004 its fee, 2062005/2062006 guild
// boss tries and attack rewards; 2064001/2064002 stone compose rate and speed; 2065001 quick chat marquee priority.
Save("common",
	new CommonData { id = 2, __val = "1" },
	new CommonData { id = 501, __val = "5" },
	new CommonData { id = 701, __val = "5" },
	new CommonData { id = 901, __val = "0" },
	new CommonData { id = 1801, __val = "3" },
	new CommonData { id = 1901, __val = "1" },
	new CommonData { id = 2062003, __val = "1" },
	new CommonData { id = 2062004, __val = "100" },
	new CommonData { id = 2062005, __val = "3" },
	new CommonData { id = 2062006, __val = "2001" },
	new CommonData { id = 2064001, __val = "10" },
	new CommonData { id = 2064002, __val = "5" },
	new CommonData { id = 2065001, __val = "1" });
// The fifteen VIP levels (GameUtils.VipLevelUpperLimit) that the start loads: level n at n*100 diamonds.
var levels = new DataBase[15];
var goods = new DataBase[15];
for (int n = 1; n <= 15; n++)
{
	levels[n - 1] = new Vip_levelData { id = n, diamond = n * 100 };
	goods[n - 1] = new Vip_goodsData { id = n, __info = "vip" };
}
Save("vip_level", levels);
Save("vip_goods", goods);
// Guild war map (GangWarMapInfo): the two spawn camps (map ids 0 and 1, type 4) and the five capture points.
Save("gang_war_loc",
	new Gang_war_locData { id = 0, type = 4, x = -300, y = 0 },
	new Gang_war_locData { id = 1, type = 4, x = 300, y = 0 },
	new Gang_war_locData { id = 2, type = 1, x = -150, y = 100 },
	new Gang_war_locData { id = 3, type = 1, x = -150, y = -100 },
	new Gang_war_locData { id = 4, type = 1, x = 0, y = 0 },
	new Gang_war_locData { id = 5, type = 1, x = 150, y = 100 },
	new Gang_war_locData { id = 6, type = 1, x = 150, y = -100 });
// Cards: card 1001 as the tavern draws it, its piece item 10010 (the pub_goods row's output 1001, which the
// reveal and the trophy exchange show; the card, item and output rows are with the items below) and its star
// levels 0 to 4, whose materials the exchange reads. (Common row 501 above is the cards' highest quality, which
// a card tile reads.)
Save("pub_goods", new Pub_goodsData { id = 1, outputId = 1001, cupCount = 10, cardId = 1001 });
var starLevels = new DataBase[5];
for (int star = 0; star < 5; star++)
{
	starLevels[star] = new Card_star_levelData { id = 1001 * 10 + star, cardId = 1001, star = star };
}
Save("card_star_level", starLevels);

// VipBuyData: the daily purchase limits of each VIP level 0 to 15 (golden touch, rations, big sail, war-god
// dungeons), one more every five levels; the rations' price of the day's first and second purchase.
var golden = new DataBase[16];
var rations = new DataBase[16];
var sail = new DataBase[16];
var warGod = new DataBase[16];
for (int vip = 0; vip <= 15; vip++)
{
	golden[vip] = new Goldentouch_levelData { id = vip, vip = vip, times = 3 + vip / 5 };
	rations[vip] = new RationData { id = vip, vip = vip, buy_times = 2 + vip / 5, max_rations = 100, recover_ration_time = 300 };
	sail[vip] = new Channel_vip_buy_timesData { id = vip, times = 1 + vip / 5 };
	warGod[vip] = new War_god_buy_dun_count_limitData { id = vip, count = 1 + vip / 5 };
}
Save("goldentouch_level", golden);
Save("ration", rations);
Save("channel_vip_buy_times", sail);
Save("war_god_buy_dun_count_limit", warGod);
Save("ration_buy",
	new Ration_buyData { id = 1, count = 1, diamond = 20, ration = 60 },
	new Ration_buyData { id = 2, count = 2, diamond = 40, ration = 60 });

// Items, cards and rewards that the screens below name: an ore (2001), a usable one (2002), the tavern's wine
// (100089), the war-god dungeons' token (110091) and a stone (700301); a troop card (1002, troop 1002) and a
// skill card (1003); the generals 310 and 311 (a lineup changes between them). new_output rows are
// "id:type:min:max" (type 1 an item, 2 a card). The stone comes from the store (output_goto type 1, function 50).
Save("item",
	new ItemData { id = 10010, type = 11, quality = 1, icon = 10010, __name = "item_10010", __info = "", __nature = "",
		convert_str = "", sell = "", sell_prompt = "", use = "", consume = "", use_info = "" },
	new ItemData { id = 2001, __name = "item_name_2001", __info = "item_info_2001", quality = 2, type = 1, icon = 2001, sell = "1", sell_price = 20, use = "0", stack_number = 999 },
	new ItemData { id = 2002, __name = "item_name_2002", __info = "item_info_2002", quality = 1, type = 0, icon = 2002, sell = "", use = "1", stack_number = 999 },
	new ItemData { id = 100089, __name = "item_name_100089", __info = "item_info_100089", quality = 3, type = 0, icon = 100089, sell = "", use = "0", stack_number = 999 },
	new ItemData { id = 110091, __name = "item_name_110091", __info = "item_info_110091", quality = 3, type = 0, icon = 110091, sell = "", use = "0", stack_number = 999 },
	new ItemData { id = 700301, __name = "item_name_700301", __info = "item_info_700301", quality = 2, type = 13, icon = 700301, sell = "", use = "0", stack_number = 99 });
Save("card",
	new CardData { id = 1001, __name = "card_1001", __info = "" },
	new CardData { id = 1002, __name = "card_name_1002", __info = "card_info_1002", quality_level = 2, star = 1 },
	new CardData { id = 1003, __name = "card_name_1003", __info = "card_info_1003", quality_level = 2, star = 1 });
Save("troop", new TroopData { id = 1002, card_id = "1002", __name = "troop_name_1002", model_id = 1002, troop_type = 1, radius = 1, star = 1, skill_id = "1002" });
Save("strategos",
	new StrategosData { id = 310, __name = "strategos_name_310", __info = "strategos_info_310", model = 310, icon = 310 },
	new StrategosData { id = 311, __name = "strategos_name_311", __info = "strategos_info_311", model = 311, icon = 311 });
Save("strategos_level", new Strategos_levelData { id = 1, grid = 2, nextgridlevel = 5, exp = 100 });
Save("new_output",
	new New_outputData { id = 1001, rewards = "", output_item = "10010:1:1:1", randRewards = "" },
	new New_outputData { id = 3001, output_item = "2001:1:3:3" },
	new New_outputData { id = 3002, output_item = "2001:1:2:2,2001:1:4:4" },
	new New_outputData { id = 3003, output_item = "1002:2:1:1" });
Save("output_goto", new Output_gotoData { id = 1, item_id = 2001, type = 1, function_id = 3, __function_name = "output_goto_1" },
	new Output_gotoData { id = 2, item_id = 700301, type = 1, function_id = 50, __function_name = "output_goto_2" });
Save("player_icon", new Player_iconData { id = 1, icon_id = 1 });

// Consumes: 70005 a guild's creation and feast, 70006 and 70007 the gold and diamond worship (the latter
// with an ore), 70008 a stronghold's attack (an ore), 70009 a troop card's six equipment slots (an ore each).
Save("consume",
	new ConsumeData { id = 70005, consume_diamond = 300, consume_item = "" },
	new ConsumeData { id = 70006, consume_gold = 1000, consume_item = "" },
	new ConsumeData { id = 70007, consume_diamond = 50, consume_item = "3101" },
	new ConsumeData { id = 70008, consume_item = "3102" },
	new ConsumeData { id = 70009, consume_item = "3101,3101,3101,3101,3101,3101" });
Save("consume_item",
	new Consume_itemData { id = 3101, item_model_id = 2001, number = 1 },
	new Consume_itemData { id = 3102, item_model_id = 2001, number = 1 });
// The troop card 1002's slot materials (consume 70009) at each quality from its own (2) to the top (common 501) at
// grade 0, by the id card, quality and grade joined as text (CardBeginnerManager): 100220 to 100250.
var beginners = new DataBase[4];
for (int quality = 2; quality <= 5; quality++)
{
	beginners[quality - 2] = new Card_beginnerData { id = int.Parse("1002" + quality + "0"), consume_id = 70009 };
}
Save("card_beginner", beginners);

// Missions: a main mission (in city 1), a daily and a grow one; the home screen's city, its dungeon and place,
// the city's sweep, and city 2 on the road from it.
Save("task",
	new TaskData { id = 910001, taskType = 1, where = 1, rewardOutPutId = 3001, __name = "task_name_910001", __info = "task_info_910001" },
	new TaskData { id = 920001, taskType = 2, rewardOutPutId = 3001, __name = "task_name_920001", __info = "task_info_920001" },
	new TaskData { id = 930001, taskType = 3, rewardOutPutId = 3001, __name = "task_name_930001", __info = "task_info_930001" });
Save("city",
	new CityData { id = 1, group = 1, coordinate_id = 1, __name = "city_name_1", city_background = "bg1", sweep_output_id = 3001, sweep_ration = 1 },
	new CityData { id = 2, group = 1, coordinate_id = 2, __name = "city_name_2", city_background = "bg1", sweep_output_id = 3001, sweep_ration = 1 });
Save("city_group", new City_groupData { id = 1, position = 1 });
Save("city_dungeon",
	new City_dungeonData { id = 101, city = 1, reward_output_id = 3001, ration = 5, __name = "city_dungeon_name_101" },
	new City_dungeonData { id = 102, city = 2, reward_output_id = 3001, ration = 5, __name = "city_dungeon_name_102" });
Save("bigmap_coordinate", new Bigmap_coordinateData { id = 1, x = 0, y = 0 }, new Bigmap_coordinateData { id = 2, x = 300, y = 0 });
Save("city_waypoint", new City_waypointData { id = 1, from = 1, to = 2, distance = 1 });

// Guild: create and apply, worship, feast, hall log, levels, tasks, icons, shop, boss, war points, banners.
Save("gang_approve_rule",
	new Gang_approve_ruleData { id = 0, isAuto = "false", floorLevel = 1 },
	new Gang_approve_ruleData { id = 1, isAuto = "true", floorLevel = 1 });
Save("gang_worship",
	new Gang_worshipData { id = 1, outputId = 3001, __desc = "gang_worship_1" },
	new Gang_worshipData { id = 2, outputId = 3001, consumeId = 70006, __desc = "gang_worship_2" },
	new Gang_worshipData { id = 3, outputId = 3001, consumeId = 70007, __desc = "gang_worship_3" });
Save("gang_feast",
	new Gang_feastData { id = 1, consumeId = 70005, outputId = 3002, vipLv = 0, duration = 3600, dailyLimitCount = 1 },
	new Gang_feastData { id = 2, consumeId = 70005, outputId = 3002, vipLv = 5, duration = 3600, dailyLimitCount = 1 });
Save("gang_log", new Gang_logData { id = 1, __log = "gang_log_1" });
Save("gang_level",
	new Gang_levelData { id = 1, count = 10, taskCount = 1, exp = 100 },
	new Gang_levelData { id = 2, count = 20, taskCount = 2, exp = 200 });
Save("gang_task", new Gang_taskData { id = 1, __name = "gang_task_name_1", __des = "gang_task_des_1", cont = 30, coin = 10, level = 1 });
Save("gang_icon",
	new Gang_iconData { id = 1, iconId = 1 },
	new Gang_iconData { id = 2, iconId = 2 });
Save("gang_shop", new Gang_shopData { id = 1, gang_coin = 10, gang_level = 1, output_id = 3001 });
Save("gang_boss", new Gang_bossData { id = 1, name = "gang_boss_1", skills = "-", battleId = 1, icon = 1, image = 1, bossIndex = 1, gangLimitLevel = 1 });
// The war map's points by map id (gang_war_loc): each camp reaches its side's two points, the middle one all four.
Save("gang_war_point",
	new Gang_war_pointData { id = 0, name = "gang_war_point_0", linkPoints = "2 3" },
	new Gang_war_pointData { id = 1, name = "gang_war_point_1", linkPoints = "5 6" },
	new Gang_war_pointData { id = 2, name = "gang_war_point_2", linkPoints = "3 4" },
	new Gang_war_pointData { id = 3, name = "gang_war_point_3", linkPoints = "2 4" },
	new Gang_war_pointData { id = 4, name = "gang_war_point_4", linkPoints = "2 3 5 6" },
	new Gang_war_pointData { id = 5, name = "gang_war_point_5", linkPoints = "4 6" },
	new Gang_war_pointData { id = 6, name = "gang_war_point_6", linkPoints = "4 5" });
Save("gang_color",
	new Gang_colorData { id = 1, r = 255 },
	new Gang_colorData { id = 2, b = 255 });

// Recharge shop: two offers of diamonds, each doubled on its first purchase.
Save("recharge",
	new RechargeData { id = 1, goodsId = 1, __name = "recharge_name_1", product = "diamond_60", currency = "6", addDiamond = 60, firstMultiple = 2, isShow = 1, icon = 1 },
	new RechargeData { id = 2, goodsId = 2, __name = "recharge_name_2", product = "diamond_300", currency = "30", addDiamond = 300, firstMultiple = 2, isShow = 1, icon = 2 });

// Dungeon hub: an entry for each screen that it opens (FuBenSingleItem: type 1 battles, 2 shops, by function).
Save("fuben",
	new FubenData { id = 1, type = 1, funtionId = 2, index = 1, __name = "fuben_name_1", __info = "fuben_info_1", icon = "fuben1" },
	new FubenData { id = 2, type = 1, funtionId = 51, index = 2, __name = "fuben_name_2", __info = "fuben_info_2", icon = "fuben2", freeCount = 3 },
	new FubenData { id = 3, type = 1, funtionId = 55, index = 3, __name = "fuben_name_3", __info = "fuben_info_3", icon = "fuben3", freeCount = 3, cdTime = 300 },
	new FubenData { id = 4, type = 1, funtionId = 56, index = 4, __name = "fuben_name_4", __info = "fuben_info_4", icon = "fuben4" },
	new FubenData { id = 5, type = 1, funtionId = 57, index = 5, __name = "fuben_name_5", __info = "fuben_info_5", icon = "fuben5", freeCount = 5, cdTime = 300 },
	new FubenData { id = 6, type = 1, funtionId = 58, index = 6, __name = "fuben_name_6", __info = "fuben_info_6", icon = "fuben6", freeCount = 5, cdTime = 300 },
	new FubenData { id = 7, type = 1, funtionId = 65, index = 7, __name = "fuben_name_7", __info = "fuben_info_7", icon = "fuben7" },
	new FubenData { id = 8, type = 1, funtionId = 66, index = 8, __name = "fuben_name_8", __info = "fuben_info_8", icon = "fuben8" },
	new FubenData { id = 9, type = 2, funtionId = 50, index = 9, __name = "fuben_name_9", __info = "fuben_info_9", icon = "fuben9" },
	new FubenData { id = 10, type = 2, funtionId = 61, index = 10, __name = "fuben_name_10", __info = "fuben_info_10", icon = "fuben10" });
Save("colosseum", new ColosseumData { id = 1, level = 1, battles = 1, output_id = "3001", wave_number = "1", tips = 3001 });
Save("escort_battle", new Escort_battleData { id = 71, battle_id = 1, output_id = 3001, level = 1 });
Save("escort", new EscortData { id = 71, open_level = 1, sweep_level = 5, times = 5 });
Save("pyramid", new PyramidData { id = 11, index = 1, level = 1, rations = 5, battles = 1, output_id = 3001 });
Save("pyramid_chest", new Pyramid_chestData { id = 21, index = 1, level = 1, output_id = 3001 });
Save("common_treasure", new Common_treasureData { id = 2101, output_id = 3001, __treasure_name = "treasure_name_2101", __treasure_openTips = "treasure_tips_2101" });

// PvP: the hub's order, the ranked grades, chests, cards and talk, the fair-play room's deck and goods.
Save("fair_pvp_open",
	new Fair_pvp_openData { id = 1, pvpType = 0, order = 1 },
	new Fair_pvp_openData { id = 2, pvpType = 2, order = 2 });
Save("rank",
	new RankData { id = 6, min_rank = 0, max_rank = 99, distance_id = 1, star = 1, __info = "rank_6" },
	new RankData { id = 7, min_rank = 100, max_rank = 199, distance_id = 2, star = 1, __info = "rank_7" });
Save("qualifying_grade",
	new Qualifying_gradeData { id = 1, open_score = 0, cards = "1002", __description = "qualifying_grade_1" },
	new Qualifying_gradeData { id = 2, open_score = 100, cards = "1003", __description = "qualifying_grade_2" });
Save("qualifying_talk",
	new Qualifying_talkData { id = 1, __description = "qualifying_talk_1" },
	new Qualifying_talkData { id = 2, __description = "qualifying_talk_2" });
Save("qualifying_treasure", new Qualifying_treasureData { id = 1, treasure_type = 0, treasure_id = 2101, big_rank_id = 1, wins = 0 });
Save("fair_play_deck", new Fair_play_deckData { id = 3, type = 0, cards = "901", strategos = "902" });
Save("fair_play_card", new Fair_play_cardData { id = 901, cardId = 1003, quality = 2, star = 1 });
Save("fair_play_strategos", new Fair_play_strategosData { id = 902, level = 1, strategosId = 310 });
Save("fair_play_goods", new Fair_play_goodsData { id = 5, outputId = 3001, score = 30 });

// Tavern: the cellar's wine; the stone matrix's stone and its compose to level 2.
Save("pub_wine", new Pub_wineData { id = 1, wineItemId = 100089, diamond = 50, wineCount = 5 });
Save("law_stone_attr", new Law_stone_attrData { id = 700301, runeType = 1, level = 1, attributes = "hp_1_50", __name = "stone_name_700301" });
Save("law_compose", new Law_composeData { id = 1, runeType = 1, level = 2, consumeId = 70005, probability = "40_60|60_80|80_100|100_100" });

// Chat: a quick phrase, a system marquee, a reward's personal line and a city-war message (the city-war log's entry).
// Quick chat: 3 the world's, 4 a battle face, 5 the city siege's face ("atlas;frames;frames a second").
Save("fast_chat", new Fast_chatData { id = 3, showType = 1, __content = "fast_chat_3", __contentSelect = "fast_chat_select_3", __btnContent = "fast_chat_btn_3", __tip = "fast_chat_tip_3" },
	new Fast_chatData { id = 4, sendType = 1, iconName = "face;01-04;8", __content = "fast_chat_4" },
	new Fast_chatData { id = 5, sendType = 2, iconName = "face;05-08;8", __content = "fast_chat_5" });
Save("broadcast", new BroadcastData { id = 1, info = "broadcast_1", scope = 0, type = 1, priority = 1 });
Save("item_reward_reason", new Item_reward_reasonData { id = 1, addChat = 1, __info = "item_reward_reason_1" });
Save("city_war_log", new City_war_logData { id = 1, __log = "city_war_log_1" });

// Newcomer week, online reward and the guide book.
Save("noob_week_day_task", new Noob_week_day_taskData { id = 9951, dayIndex = 1, type = 1, smalltype = 995, rewardOutputId = 3001, __name = "noob_week_task_9951" });
Save("noob_week_week_tasks", new Noob_week_week_tasksData { id = 1, TaskNum = 3, rewardOutputId = 3001 });
Save("noob_week_day_reward", new Noob_week_day_rewardData { id = 1, dayIndex = 7, outputId = 3003 });
Save("noob_week_shop", new Noob_week_shopData { id = 7, dayIndex = 1, outputId = 3001, originConsumeId = 70006, currentConsumeId = 70006, limitBuyCount = 1 });
Save("daily_online_task",
	new Daily_online_taskData { id = 1, outputId = 3001, onlineTime = 1800 },
	new Daily_online_taskData { id = 2, outputId = 3001, onlineTime = 3600 });
Save("novice_raiders",
	new Novice_raidersData { id = 1, tab = 1, sub_tab = 0, __title = "novice_raiders_title_1", __desc = "novice_raiders_desc_1" },
	new Novice_raidersData { id = 2, tab = 2, sub_tab = 1, button = 1, fonction_id = 3, __title = "novice_raiders_title_2", __desc = "novice_raiders_desc_2", __BtnDes = "novice_raiders_btn_2" });

// Battle: the fight's row (its deploy circle, win text and enemies), the tower's defender; the skills cast at the drop
// point: the skill cards' (0, as a card that no troop row names casts), troop 1002's and the commander skill 3101 of a
// general's slot.
Save("battle", new BattleData { id = 1, type = 0, xy0 = "1 1", xy1 = "1 1", r = "3", __win = "battle_win_1", battle_background_audio = 1, enemies = 2 });
Save("baseSkill",
	new BaseSkillData { id = 0, __name = "skill_name_0", target = "sc=cxyr" },
	new BaseSkillData { id = 1002, __name = "skill_name_1002", target = "sc=cnt" },
	new BaseSkillData { id = 3101, __name = "skill_name_3101", target = "sc=cnt" });
Save("strategos_skill", new Strategos_skillData { id = 3101, __name = "strategos_skill_3101", iconid = 3101 });
Save("CruciataEnemy", new CruciataEnemyData { id = 1, iconId = 1002, __name = "cruciata_enemy_1", __info = "cruciata_enemy_info_1", quality = 2, star = 1 });

// Tower and city war: four tower floors (a dungeon, a statue, a chest, a dungeon), the star chest, the lineup
// rule, a buff and a shop goods; city 1's stronghold (attacked for consume 70008), its background and the
// vitality prices.
Save("tower_level",
	new Tower_levelData { id = 1, type = 1, __name = "tower_level_1" },
	new Tower_levelData { id = 2, type = 2, __name = "tower_level_2" },
	new Tower_levelData { id = 3, type = 3, __name = "tower_level_3" },
	new Tower_levelData { id = 4, type = 1, __name = "tower_level_4" });
Save("tower_star", new Tower_starData { id = 1, star = 3, outputId = 3001 });
Save("tower_lineup_rule", new Tower_lineup_ruleData { id = 1, troopCondition = "1", costCondition = "1 20", __desc = "tower_lineup_rule_1" });
Save("tower_buff", new Tower_buffData { id = 1, attrType = 1, attributes = "1_1_10", __name = "tower_buff_1" });
Save("tower_shop", new Tower_shopData { id = 1, outputId = 3001, buyCount = 1, price = 1 });
Save("city_war_stronghold", new City_war_strongholdData { id = 1, cityId = 1, strongholdType = 1, position = "0,0", iconList = "1", attackConsumeId = 70008, __strongholdName = "city_war_stronghold_1" });
Save("city_flame_postion", new City_flame_postionData { id = 1, city_background = "bg1", flamePos = "0_0" });
Save("city_buy_vilatity", new City_buy_vilatityData { id = 1, diamond = 10 }, new City_buy_vilatityData { id = 2, diamond = 20 });

// War-god dungeons: a stage of the first layer (CruciataGodDataMng lists the table's stages) and its attempt's price.
Save("war_god_dungeon", new War_god_dungeonData { id = 1, layers = 1, name = "war_god_dungeon_1", degreeName = "war_god_dungeon_degree_1", levelLimit = 1, sweepLevel = 1, battleId = 1, battleOutputIds = "3001" });
Save("war_god_buy_dun_pri", new War_god_buy_dun_priData { id = 1, layers = 1, count = 1, diamond = 20 });
// The war-god shop's token packs (3 and 5 tokens) and the price of the n-th token bought (the last row's after).
Save("war_god_buy_token_count", new War_god_buy_token_countData { id = 1, count = 3 }, new War_god_buy_token_countData { id = 2, count = 5 });
Save("war_god_buy_token_pri", new War_god_buy_token_priData { id = 1, diamond = 10 }, new War_god_buy_token_priData { id = 2, diamond = 20 }, new War_god_buy_token_priData { id = 3, diamond = 30 });

// VIP shop: a good (the ore's output 3001 for consume 70005's diamonds) that the server's shop list names.
Save("vip_shop", new Vip_shopData { id = 1, output_id = 3001, consume_id = 70005 });

// A row's unset text fields are written empty, as a table gives them.
static void Save(string table, params DataBase[] rows)
{
	var wd = new WriteData();
	foreach (var row in rows)
	{
		foreach (var field in row.GetType().GetFields())
		{
			if (field.FieldType == typeof(string) && field.GetValue(row) == null) field.SetValue(row, "");
		}
		row.Write(wd);
	}
	File.WriteAllBytes(Path.Combine("data", "config", table + ".bytes"), wd.GetData());
}

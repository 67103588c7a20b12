/*
 * Defines table row types that each fill themselves from a ReadData stream and save back to a
 * WriteData stream in one fixed field order, plus a factory that maps a table file name to a new
 * empty row object. A loader calls DataBaseFactory.CreateDataBase with a name and then calls Read
 * on the result to fill its fields. Each Read consumes exactly the values its Write emits, so a
 * row written and read back keeps the same raw fields. Display strings are held raw in the
 * double-underscore fields and converted through LSTransfer.Get only when the matching property is
 * first read, with the result cached in a private field.
 */
using System;




/// <summary>
/// Row of the open table. Only the raw fields take part in Read and Write; the four text properties
/// are computed from them on demand.
/// </summary>
[System.Serializable]
public class OpenData: DataBase{
	public int id;//编号
	public int minLevel;//等级
	public string endDate;//关闭时间
	public string xmlName;//name
	public int serverOpenDays;//开服天数
	public string dayStartTime;//每日开始
	public int functionType;//类型(1.活动,2.签到,3.功能,4.充值活动)
	public int openDays;//开启天数
	public string startDate;//开始时间
	public string bg;//背景
	public string openId;//功能id
	/// <summary>
	/// Cache behind icon1. It is null until the getter first runs. Read only sets __icon1, so a
	/// value cached before a later Read stays in place until the setter replaces it.
	/// </summary>
	private string _icon1;
	/// <summary>
	/// Raw stored value that Read fills and Write saves; it is never overwritten by the converted
	/// icon1 text.
	/// </summary>
	public string __icon1;//板子图
	public int openType;//开启类型(1.固定,2. 开服)
	public int activityType;//活动类型
	public int version;//版本号
	public string serverMaxTime;//开服最大时间
	private string _info;
	public string __info;//说明
	public int colseDays;//关闭天数
	public string dayEndTime;//每日结束
	public string serverMinTime;//开服最小时间
	public int maxLevel;//等级上限
	public int isNew;//是否新系统(0.否,1.是)
	public int isFinishColse;//人物完成之后是否关闭(0.否,1.是)
	private string _title;
	public string __title;//标题
	private string _timeInfo;
	public string __timeInfo;//时间描述
	public string dayReset;//每日刷新时间
	public string itempath;//活动资源路径
	public string panelpath;//活动窗口预制路径
	/// <summary>
	/// On first access this passes __icon1 to LSTransfer.Get and caches the result. The null check
	/// is the only cache marker, so if Get returns null the lookup runs again on every access.
	/// Assigning a value replaces the cache without touching __icon1, so Write still saves the raw
	/// field. Assigning null forces a fresh lookup on the next read.
	/// </summary>
	public string icon1 {
		get {
			if (_icon1 == null) {
				_icon1 = LSTransfer.Get(__icon1);
			}
			return _icon1;
		}
		set { _icon1 = value; }
	}
	/// <summary>
	/// Same lazy pattern as icon1, built from __info and cached in _info.
	/// </summary>
	public string info {
		get {
			if (_info == null) {
				_info = LSTransfer.Get(__info);
			}
			return _info;
		}
		set { _info = value; }
	}
	/// <summary>
	/// Same lazy pattern as icon1, built from __title and cached in _title.
	/// </summary>
	public string title {
		get {
			if (_title == null) {
				_title = LSTransfer.Get(__title);
			}
			return _title;
		}
		set { _title = value; }
	}
	/// <summary>
	/// Same lazy pattern as icon1, built from __timeInfo and cached in _timeInfo.
	/// </summary>
	public string timeInfo {
		get {
			if (_timeInfo == null) {
				_timeInfo = LSTransfer.Get(__timeInfo);
			}
			return _timeInfo;
		}
		set { _timeInfo = value; }
	}
	/// <summary>
	/// Each call takes the next value from the stream, so this sequence must match the table data's
	/// layout exactly. Swapping two lines or inserting a field in the middle would shift every
	/// later value into the wrong field. Ints and strings alternate irregularly, so the type of
	/// each call matters as much as its position.
	/// </summary>
	public override void Read(ReadData rd){
		id = rd.ReadInt();
		minLevel = rd.ReadInt();
		endDate = rd.ReadString();
		xmlName = rd.ReadString();
		serverOpenDays = rd.ReadInt();
		dayStartTime = rd.ReadString();
		functionType = rd.ReadInt();
		openDays = rd.ReadInt();
		startDate = rd.ReadString();
		bg = rd.ReadString();
		openId = rd.ReadString();
		// The raw icon text is read here; icon1 converts it only when first read.
		__icon1 = rd.ReadString();
		openType = rd.ReadInt();
		activityType = rd.ReadInt();
		version = rd.ReadInt();
		serverMaxTime = rd.ReadString();
		__info = rd.ReadString();
		colseDays = rd.ReadInt();
		dayEndTime = rd.ReadString();
		serverMinTime = rd.ReadString();
		maxLevel = rd.ReadInt();
		isNew = rd.ReadInt();
		isFinishColse = rd.ReadInt();
		__title = rd.ReadString();
		__timeInfo = rd.ReadString();
		dayReset = rd.ReadString();
		itempath = rd.ReadString();
		panelpath = rd.ReadString();
	}
	/// <summary>
	/// Emits the same sequence and types as Read, field for field. A change to either method has to
	/// be mirrored in the other, or a written row will not read back correctly.
	/// </summary>
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(minLevel);
		wd.Write(endDate);
		wd.Write(xmlName);
		wd.Write(serverOpenDays);
		wd.Write(dayStartTime);
		wd.Write(functionType);
		wd.Write(openDays);
		wd.Write(startDate);
		wd.Write(bg);
		wd.Write(openId);
		// Saves the raw __icon1, not the icon1 property, so a value assigned through the icon1
		// setter is not persisted.
		wd.Write(__icon1);
		wd.Write(openType);
		wd.Write(activityType);
		wd.Write(version);
		wd.Write(serverMaxTime);
		wd.Write(__info);
		wd.Write(colseDays);
		wd.Write(dayEndTime);
		wd.Write(serverMinTime);
		wd.Write(maxLevel);
		wd.Write(isNew);
		wd.Write(isFinishColse);
		wd.Write(__title);
		wd.Write(__timeInfo);
		wd.Write(dayReset);
		wd.Write(itempath);
		wd.Write(panelpath);
	}
}

/// <summary>
/// Row of the lucky_draw table. Like OpenData, it keeps info raw in __info and converts it lazily.
/// </summary>
[System.Serializable]
public class Lucky_drawData: DataBase{
	public int outputId;//输出id
	public int weight;//权重
	public int minDrawCount;//最小产出
	public int maxDrawCount;//最大产出
	public int id;//唯一标识
	public int activityId;//所属活动
	private string _info;
	public string __info;//描述
	public int noticeId;//系统广播
	/// <summary>
	/// Converts __info through LSTransfer.Get on first read and caches it in _info. A null result
	/// is retried on each access, and the setter overrides the cache without changing __info.
	/// </summary>
	public string info {
		get {
			if (_info == null) {
				_info = LSTransfer.Get(__info);
			}
			return _info;
		}
		set { _info = value; }
	}
	/// <summary>
	/// The stream layout is seven ints with a single string in the seventh position (__info), read
	/// in declaration order.
	/// </summary>
	public override void Read(ReadData rd){
		outputId = rd.ReadInt();
		weight = rd.ReadInt();
		minDrawCount = rd.ReadInt();
		maxDrawCount = rd.ReadInt();
		id = rd.ReadInt();
		activityId = rd.ReadInt();
		__info = rd.ReadString();
		noticeId = rd.ReadInt();
	}
	/// <summary>
	/// Mirrors Read, including writing the raw __info string in the seventh position.
	/// </summary>
	public override void Write(WriteData wd){
		wd.Write(outputId);
		wd.Write(weight);
		wd.Write(minDrawCount);
		wd.Write(maxDrawCount);
		wd.Write(id);
		wd.Write(activityId);
		wd.Write(__info);
		wd.Write(noticeId);
	}
}

/// <summary>
/// Row of the level_activity table, made of three ints.
/// </summary>
[System.Serializable]
public class Level_activityData: DataBase{
	public int level;//等级
	public int output_id;//输出
	public int id;//ID
	/// <summary>
	/// The layout is level, output_id, id, in that order. The id is last in the stream, not first.
	/// </summary>
	public override void Read(ReadData rd){
		level = rd.ReadInt();
		output_id = rd.ReadInt();
		id = rd.ReadInt();
	}
	/// <summary>
	/// Writes the three ints in the same order that Read takes them.
	/// </summary>
	public override void Write(WriteData wd){
		wd.Write(level);
		wd.Write(output_id);
		wd.Write(id);
	}
}

/// <summary>
/// Row of the growth_fund_config table, made of five ints.
/// </summary>
[System.Serializable]
public class Growth_fund_configData: DataBase{
	public int id;//id
	public int activityId;//活动id
	public int vipLimit;//vip限制
	public int consumeId;//消费所出
	public int levelUpLimit;//冲级限制
	/// <summary>
	/// Five ints in declaration order. Because every value is an int, a misordered line here would
	/// load without error but put values in the wrong fields.
	/// </summary>
	public override void Read(ReadData rd){
		id = rd.ReadInt();
		activityId = rd.ReadInt();
		vipLimit = rd.ReadInt();
		consumeId = rd.ReadInt();
		levelUpLimit = rd.ReadInt();
	}
	/// <summary>
	/// Writes the five ints in exactly the order Read expects.
	/// </summary>
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(activityId);
		wd.Write(vipLimit);
		wd.Write(consumeId);
		wd.Write(levelUpLimit);
	}
}

/// <summary>
/// Row of the growth_fund_task table. It has the same three-int shape as Level_activityData but
/// names its second column outputId.
/// </summary>
[System.Serializable]
public class Growth_fund_taskData: DataBase{
	public int level;//等级
	public int outputId;//产出id
	public int id;//id
	/// <summary>
	/// The order is level, outputId, id, matching the table layout.
	/// </summary>
	public override void Read(ReadData rd){
		level = rd.ReadInt();
		outputId = rd.ReadInt();
		id = rd.ReadInt();
	}
	/// <summary>
	/// Writes the three ints in the same order as Read.
	/// </summary>
	public override void Write(WriteData wd){
		wd.Write(level);
		wd.Write(outputId);
		wd.Write(id);
	}
}

/// <summary>
/// Row of the login_a_month_award table. Its one text column is kept raw in __info and converted
/// lazily through info.
/// </summary>
[System.Serializable]
public class Login_a_month_awardData: DataBase{
	public int multiple;//累计倍数
	public int month;//月份
	public int vipLevel;//vip等级
	public int outputId;//输出Id
	private string _info;
	public string __info;//说明
	public int day;//领取天数
	public int id;//id
	public int vipOutputId;//vip额外输出
	/// <summary>
	/// Lazily converts __info with LSTransfer.Get and caches it. The setter replaces the cache
	/// only, and Write keeps using __info.
	/// </summary>
	public string info {
		get {
			if (_info == null) {
				_info = LSTransfer.Get(__info);
			}
			return _info;
		}
		set { _info = value; }
	}
	/// <summary>
	/// The stream order differs from the declaration order. Here day and id are read before __info,
	/// while the fields above list __info before day, so the declarations are no guide to the
	/// layout.
	/// </summary>
	public override void Read(ReadData rd){
		multiple = rd.ReadInt();
		month = rd.ReadInt();
		vipLevel = rd.ReadInt();
		outputId = rd.ReadInt();
		day = rd.ReadInt();
		id = rd.ReadInt();
		// The string sits in the seventh position of the stream, after day and id.
		__info = rd.ReadString();
		vipOutputId = rd.ReadInt();
	}
	/// <summary>
	/// Follows Read's order rather than the declaration order, so __info is written after day and
	/// id.
	/// </summary>
	public override void Write(WriteData wd){
		wd.Write(multiple);
		wd.Write(month);
		wd.Write(vipLevel);
		wd.Write(outputId);
		wd.Write(day);
		wd.Write(id);
		wd.Write(__info);
		wd.Write(vipOutputId);
	}
}

/// <summary>
/// Row of the login_a_week_award table, holding only an output id and an id.
/// </summary>
[System.Serializable]
public class Login_a_week_awardData: DataBase{
	public int output_id;//输出
	public int id;//ID
	/// <summary>
	/// The order is output_id then id, so the id is the second value in the stream.
	/// </summary>
	public override void Read(ReadData rd){
		output_id = rd.ReadInt();
		id = rd.ReadInt();
	}
	/// <summary>
	/// Writes the two ints in the same order as Read.
	/// </summary>
	public override void Write(WriteData wd){
		wd.Write(output_id);
		wd.Write(id);
	}
}

/// <summary>
/// Maps a table file name to the row class that knows how to read that table.
/// </summary>
public class DataBaseFactory{
	/// <summary>
	/// Each call returns a new instance whose ints are 0 and strings null until Read runs. Any name
	/// without a case falls through to the final return and yields null, so callers must check the
	/// result before calling Read.
	/// </summary>
	public static DataBase	CreateDataBase(string fileName){
		// The switch compares names exactly and is case-sensitive. Names such as errorCode,
		// baseSkill, CruciataEnemy and sceneLightSetting must be passed with this mixed casing or
		// they yield null. Adding a table takes a row class with matching Read and Write plus a
		// case here.
		switch (fileName) {
			case "war_god_buy_dun_count_limit":
				return new War_god_buy_dun_count_limitData();
			case "war_god_buy_dun_pri":
				return new War_god_buy_dun_priData();
			case "war_god_buy_token_count":
				return new War_god_buy_token_countData();
			case "war_god_buy_token_pri":
				return new War_god_buy_token_priData();
			case "war_god_card":
				return new War_god_cardData();
			case "war_god_dungeon":
				return new War_god_dungeonData();
			case "war_god_dungeon_enemy":
				return new War_god_dungeon_enemyData();
			case "war_god_dun_level":
				return new War_god_dun_levelData();
			case "war_god_log":
				return new War_god_logData();
			case "vip_shop":
				return new Vip_shopData();
			case "vip_shop_refresh":
				return new Vip_shop_refreshData();
			case "vip_goods":
				return new Vip_goodsData();
			case "vip_level":
				return new Vip_levelData();
			case "consume":
				return new ConsumeData();
			case "consume_item":
				return new Consume_itemData();
			case "attr":
				return new AttrData();
			case "modules":
				return new ModulesData();
			case "troop":
				return new TroopData();
			case "common_treasure":
				return new Common_treasureData();
			case "tower_battle":
				return new Tower_battleData();
			case "tower_buff":
				return new Tower_buffData();
			case "tower_level":
				return new Tower_levelData();
			case "tower_lineup_rule":
				return new Tower_lineup_ruleData();
			case "tower_shop":
				return new Tower_shopData();
			case "tower_star":
				return new Tower_starData();
			case "common":
				return new CommonData();
			case "errorCode":
				return new ErrorCodeData();
			case "localization":
				return new LocalizationData();
			case "function_open":
				return new Function_openData();
			case "strategos":
				return new StrategosData();
			case "strategos_equip_unlock":
				return new Strategos_equip_unlockData();
			case "strategos_level":
				return new Strategos_levelData();
			case "strategos_skill":
				return new Strategos_skillData();
			case "strategos_skill_level":
				return new Strategos_skill_levelData();
			case "strategos_star":
				return new Strategos_starData();
			case "strategos_star_growth":
				return new Strategos_star_growthData();
			case "strategos_suit":
				return new Strategos_suitData();
			case "store_goods":
				return new Store_goodsData();
			case "store_model":
				return new Store_modelData();
			case "store_talk":
				return new Store_talkData();
			case "store_vip_privilege":
				return new Store_vip_privilegeData();
			case "baseSkill":
				return new BaseSkillData();
			case "troop_restriction":
				return new Troop_restrictionData();
			case "server_task":
				return new Server_taskData();
			case "sceneplot":
				return new SceneplotData();
			case "relic":
				return new RelicData();
			case "recharge":
				return new RechargeData();
			case "recharge_month_card":
				return new Recharge_month_cardData();
			case "ration":
				return new RationData();
			case "ration_buy":
				return new Ration_buyData();
			case "ranklist_prize":
				return new Ranklist_prizeData();
			case "qualifying_grade":
				return new Qualifying_gradeData();
			case "qualifying_season":
				return new Qualifying_seasonData();
			case "qualifying_talk":
				return new Qualifying_talkData();
			case "qualifying_treasure":
				return new Qualifying_treasureData();
			case "rank":
				return new RankData();
			case "pyramid":
				return new PyramidData();
			case "pyramid_chest":
				return new Pyramid_chestData();
			case "push_message":
				return new Push_messageData();
			case "pub_goods":
				return new Pub_goodsData();
			case "pub_wine":
				return new Pub_wineData();
			case "player_icon":
				return new Player_iconData();
			case "player_level":
				return new Player_levelData();
			case "new_output":
				return new New_outputData();
			case "output_goto":
				return new Output_gotoData();
			case "novice_raiders":
				return new Novice_raidersData();
			case "noob_week_day_reward":
				return new Noob_week_day_rewardData();
			case "noob_week_day_task":
				return new Noob_week_day_taskData();
			case "noob_week_shop":
				return new Noob_week_shopData();
			case "noob_week_week_tasks":
				return new Noob_week_week_tasksData();
			case "newguide":
				return new NewguideData();
			case "newguidestage":
				return new NewguidestageData();
			case "dialogue":
				return new DialogueData();
			case "task":
				return new TaskData();
			case "mail_tip":
				return new Mail_tipData();
			case "diamond_reward_reason":
				return new Diamond_reward_reasonData();
			case "item_reward_reason":
				return new Item_reward_reasonData();
			case "loading":
				return new LoadingData();
			case "loading_card_info":
				return new Loading_card_infoData();
			case "law_compose":
				return new Law_composeData();
			case "law_rune_hole_open":
				return new Law_rune_hole_openData();
			case "law_stone_attr":
				return new Law_stone_attrData();
			case "item":
				return new ItemData();
			case "item_equip":
				return new Item_equipData();
			case "goldentouch_level":
				return new Goldentouch_levelData();
			case "gang_war_color":
				return new Gang_war_colorData();
			case "gang_war_gang_reward":
				return new Gang_war_gang_rewardData();
			case "gang_war_loc":
				return new Gang_war_locData();
			case "gang_war_path":
				return new Gang_war_pathData();
			case "gang_war_player_reward":
				return new Gang_war_player_rewardData();
			case "gang_war_point":
				return new Gang_war_pointData();
			case "gang_boss":
				return new Gang_bossData();
			case "gang_approve_rule":
				return new Gang_approve_ruleData();
			case "gang_color":
				return new Gang_colorData();
			case "gang_feast":
				return new Gang_feastData();
			case "gang_hold_card":
				return new Gang_hold_cardData();
			case "gang_icon":
				return new Gang_iconData();
			case "gang_job":
				return new Gang_jobData();
			case "gang_level":
				return new Gang_levelData();
			case "gang_log":
				return new Gang_logData();
			case "gang_shop":
				return new Gang_shopData();
			case "gang_task":
				return new Gang_taskData();
			case "gang_worship":
				return new Gang_worshipData();
			case "fuben":
				return new FubenData();
			case "battle_result":
				return new Battle_resultData();
			case "hp_res":
				return new Hp_resData();
			case "login_troop":
				return new Login_troopData();
			case "skill_attack_arr":
				return new Skill_attack_arrData();
			case "farm_open_land":
				return new Farm_open_landData();
			case "farm_seed":
				return new Farm_seedData();
			case "fair_play":
				return new Fair_playData();
			case "fair_play_card":
				return new Fair_play_cardData();
			case "fair_play_deck":
				return new Fair_play_deckData();
			case "fair_play_goods":
				return new Fair_play_goodsData();
			case "fair_play_strategos":
				return new Fair_play_strategosData();
			case "fair_pvp_open":
				return new Fair_pvp_openData();
			case "experience":
				return new ExperienceData();
			case "escort":
				return new EscortData();
			case "escort_battle":
				return new Escort_battleData();
			case "dial_consume":
				return new Dial_consumeData();
			case "daily_online_task":
				return new Daily_online_taskData();
			case "convert":
				return new ConvertData();
			case "convert_consume":
				return new Convert_consumeData();
			case "contest_model":
				return new Contest_modelData();
			case "contest_reward_model":
				return new Contest_reward_modelData();
			case "colosseum":
				return new ColosseumData();
			case "bigmap_coordinate":
				return new Bigmap_coordinateData();
			case "city":
				return new CityData();
			case "city_award":
				return new City_awardData();
			case "city_banner_color":
				return new City_banner_colorData();
			case "city_buy_vilatity":
				return new City_buy_vilatityData();
			case "city_chest":
				return new City_chestData();
			case "city_dialogue":
				return new City_dialogueData();
			case "city_dungeon":
				return new City_dungeonData();
			case "city_explore_count":
				return new City_explore_countData();
			case "city_explore_enter":
				return new City_explore_enterData();
			case "city_flame_postion":
				return new City_flame_postionData();
			case "city_group":
				return new City_groupData();
			case "city_revenue_reward":
				return new City_revenue_rewardData();
			case "city_revenue_time":
				return new City_revenue_timeData();
			case "city_tax":
				return new City_taxData();
			case "city_war_log":
				return new City_war_logData();
			case "city_war_stronghold":
				return new City_war_strongholdData();
			case "city_waypoint":
				return new City_waypointData();
			case "fast_chat":
				return new Fast_chatData();
			case "filter_name_string":
				return new Filter_name_stringData();
			case "chaos_dun":
				return new Chaos_dunData();
			case "card":
				return new CardData();
			case "cardgroup":
				return new CardgroupData();
			case "card_beginner":
				return new Card_beginnerData();
			case "card_convert":
				return new Card_convertData();
			case "card_equip":
				return new Card_equipData();
			case "card_fase_equip":
				return new Card_fase_equipData();
			case "card_fast_adv_limit":
				return new Card_fast_adv_limitData();
			case "card_fast_adv_price":
				return new Card_fast_adv_priceData();
			case "card_find_equip":
				return new Card_find_equipData();
			case "card_item_compose":
				return new Card_item_composeData();
			case "card_star_level":
				return new Card_star_levelData();
			case "card_upgrand_material":
				return new Card_upgrand_materialData();
			case "broadcast":
				return new BroadcastData();
			case "bigsail_loc":
				return new Bigsail_locData();
			case "channel_buy_times_price":
				return new Channel_buy_times_priceData();
			case "channel_dun":
				return new Channel_dunData();
			case "channel_vip_buy_times":
				return new Channel_vip_buy_timesData();
			case "big_map_event":
				return new Big_map_eventData();
			case "event_reward":
				return new Event_rewardData();
			case "battle":
				return new BattleData();
			case "CruciataEnemy":
				return new CruciataEnemyData();
			case "guid_battle_talk":
				return new Guid_battle_talkData();
			case "sceneLightSetting":
				return new SceneLightSettingData();
			case "audio":
				return new AudioData();
			case "general_troop_audio":
				return new General_troop_audioData();
			case "wealth_god_buy":
				return new Wealth_god_buyData();
			case "activity_task":
				return new Activity_taskData();
			case "activity_shop_goods":
				return new Activity_shop_goodsData();
			case "recharge_gift":
				return new Recharge_giftData();
			case "rank_activity":
				return new Rank_activityData();
			// Example trace: CreateDataBase("open") returns a new OpenData with id 0 and startDate
			// null. A following Read then fills all 28 raw fields in the order listed in
			// OpenData.Read.
			case "open":
				return new OpenData();
			case "lucky_draw":
				return new Lucky_drawData();
			case "level_activity":
				return new Level_activityData();
			case "growth_fund_config":
				return new Growth_fund_configData();
			case "growth_fund_task":
				return new Growth_fund_taskData();
			// For login_a_month_award, the resulting object reads day and id before its info
			// string, as Login_a_month_awardData.Read shows.
			case "login_a_month_award":
				return new Login_a_month_awardData();
			case "login_a_week_award":
				return new Login_a_week_awardData();
		}
		// This is reached for any name not listed above, including a null name and names that
		// differ only in letter case.
		return null;
	}
}

/// <summary>
/// 战斗事件
/// </summary>
public enum BattleEvent
{
    /// <summary>
    /// Members take implicit values from 0 in declaration order, so be_use_card is 0 and
    /// be_guidance_start is 46; inserting a member shifts every later implicit value.
    /// </summary>
    be_use_card,                    // 使用手牌
    be_use_card_ref,                // 响应使用手牌
    be_use_general,                 // 武将进攻技
    be_use_general_ref,             // 响应武将进攻技
    be_gc_stop,                     // 战斗停止
    be_gc_reset,                    // 战斗重置
    be_add_troop_ref,               // 添加小兵
    be_del_troop_ref,               // 删除小兵
    be_dead_ref,                    // 死亡
    be_add_cards_ref,               // 添加手牌
    be_init_cards,                  // 初始化手牌
    be_init_general,                // 初始化武将
    be_init_general_avatar,         // 初始化武将头像
    be_init_hp_info,                // 初始化血量信息
    be_update_hp_info,              // 更新血量信息
    be_del_hp_info,                 // 删除血量信息
    be_show_hp_info,                // 显示血量信息
    be_hid_hp_info,                 // 隐藏血量信息
    be_add_buff_icon,               // 添加buff icon
    be_remove_buff_icon,            // 移除buff icon
    be_update_number_info,          // 更新气数信息
    be_battle_init,                 // 战斗初始化
    be_battle_end,                  // 战斗结束
    be_battle_show_finish_effect,   // 战斗结束显示剩余气数效果
    be_battle_end_show_result,      // 战斗结束显示结果
    be_update_general_animation,    // 武将进攻技动画效果（进度）
    be_update_provision,            // 战斗过程中运气点变化
    be_pvp_enemy,
    be_req_surrender,               // 战斗放弃
    be_get_enemy_general,           // 收到对战武将信息
    be_update_enemy_card,           // 对战手牌更新
    be_update_enemy_skill,          // 对战武将技能更新
    be_troop_dialog,                // 兵种对话
    be_troop_dialog_hide,           // 隐藏兵种对话
    be_pause,                       // 暂停 
    be_resume,                      // 恢复
    be_flow_att_text,               // 飘伤害值
    be_flow_physical_text,          // 飘特殊值(闪避格挡暴击)
    be_show_battle_ui,              // 显示战斗UI
    be_hide_battle_ui,              // 隐藏战斗UI
    be_delete_troop,                // 删除兵种
    be_next_wave,                   // 下一波
    be_flow_status_text,            // 状态是否满
    be_deactive_skill,              // 停用武将技能(策略技能)
    be_drop_move_to_pos,            // 掉落物移动
    be_drop_number,                 // 掉落物数量
    be_guidance_start,              // 战斗指引开始
	/// <summary>
	/// The upper-case and mixed-case block continues the same count, from ADD_CARDS_MSG at 47 to
	/// deactive_skill at 121.
	/// </summary>
	ADD_CARDS_MSG,
	ADD_ENEMY_CARD,
	ADD_ENEMY_SKILL,
	BATTLE_DYNAMIC_BOXICON,
	BATTLE_GUIDE_END,
	BATTLE_GUIDE_START,
	BATTLE_RESULT,
	BATTLE_STATE_CHANGE,
	BATTLE_STATUS_CHANGE,
	BE_PROGRESS,
	BuildingHP,
	CHECK_SKILL_STATUS,
	DELETE_TROOP,
	DEL_GENERAL,
	DIALOG,
	DROP_FLY_COMPLETE,
	END,
	FIGHT_END,
	FINISH,
	FIRST_CARD_DATA,
	GC_ADD_CARDS,
	GC_ENEMY_CARD,
	GC_ENEMY_GENERAL,
	GC_ENEMY_SKILL,
	GC_GUIDANCE_START,
	GC_INIT_CARD,
	GC_INIT_GENERAL,
	GC_UPDATE_PROVISION,
	GENERAL_BASICS_DATA_INITD,
	GENERAL_INITIALIZED,
	GUIDANCE_BATTLE_PAUSE,
	GUIDANCE_BATTLE_RESUME,
	GUIDANCE_START,
	HIDEDIALOG,
	HIDELOAD,
	HID_HP,
	INIT_CARDS_MSG,
	INIT_GENERAL,
	KillBuilding,
	LASTPROVISION_CHANGE,
	OCCUPY_ATTACK_AUTOSTART,
	OCCUPY_ATTACK_STOP,
	OCCUPY_INIT_TROOP,
	OCCUPY_REMOVE_TROOP,
	PLAYER_DISPOSE,
	PUPPET_NEW,
	PUPPET_SKILL_STARTED,
	PUPPET_UPDATE_HP,
	Puppet_Dead,
	Push_New_Puppet,
	/// <summary>
	/// REQ_SURRENDER (97) is a separate value from be_req_surrender (28), and the two never compare
	/// equal.
	/// </summary>
	REQ_SURRENDER,
	RemoveBuff,
	Remove_Troop,
	SEND_GENERAL_CARD,
	SEND_GENERAL_SKILL,
	SHOWLOAD,
	SHOW_ARMY_STATUS,
	SHOW_DIALOG,
	SHOW_FOOD,
	SHOW_HIT_POWER,
	SHOW_HP,
	SHOW_HP_MODIFY,
	SOLDIERS_CHANGE,
	STAGE_PAUSE,
	STAGE_RESUME,
	SURRENDER,
	SURRENDER_BATTLE,
	SkillBuff,
	TargetItem,
	UPDATE_HP,
	UPDATE_TROOP,
	USE_CARD_REF,
	USE_GENERAL_SKILL,
	attr_number,
	deactive_skill,
	/// <summary>
	/// From here each name is an alias of an existing member and adds no new value;
	/// UPDATE_PROVISION equals GC_UPDATE_PROVISION, 74. Two names for one value cannot both be case
	/// labels in one switch, and Enum.ToString may return either name.
	/// </summary>
	UPDATE_PROVISION = GC_UPDATE_PROVISION,
	EnemyGeneralSkill = ADD_ENEMY_SKILL, // FightModel's enemy-skill broadcast, heard by the strip and the banner
	/// <summary>
	/// ShowBloodBar and HidBloodBar equal SHOW_HP (107) and HID_HP (82), not be_show_hp_info or
	/// be_hid_hp_info.
	/// </summary>
	ShowBloodBar = SHOW_HP,
	HidBloodBar = HID_HP,
	/// <summary>
	/// AddBuffIcon is SkillBuff (114) and RemoveBuffIcon is RemoveBuff (98); be_add_buff_icon and
	/// be_remove_buff_icon keep their own values.
	/// </summary>
	AddBuffIcon = SkillBuff,
	RemoveBuffIcon = RemoveBuff,
	/// <summary>
	/// physical_number, status and Number map onto SHOW_HIT_POWER 106, SHOW_ARMY_STATUS 103 and
	/// SHOW_HP_MODIFY 108.
	/// </summary>
	physical_number = SHOW_HIT_POWER,
	status = SHOW_ARMY_STATUS,
	Number = SHOW_HP_MODIFY,
	/// <summary>
	/// GENERAL_ANIMATION is BATTLE_STATE_CHANGE (54), distinct from be_update_general_animation
	/// (25).
	/// </summary>
	GENERAL_ANIMATION = BATTLE_STATE_CHANGE,
	/// <summary>
	/// An implicit member appended after this line would take BATTLE_RESULT plus one, 54, which is
	/// the value of BATTLE_STATE_CHANGE.
	/// </summary>
	SHOW_RESULT = BATTLE_RESULT, // SceneManager's result broadcast, heard by SimplyResult
}

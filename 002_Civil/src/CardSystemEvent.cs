/// <summary>
/// 卡牌系统事件
/// </summary>
public enum CardSystemEvent
{
    /// <summary>
    /// Implicit numbering starts at 0 here and runs unbroken to case_GC_PUB_BUY_WINE at 56. Blank
    /// lines, banner comments and changes of prefix (cse_, ces_, ce_, case_) neither skip nor
    /// restart values.
    /// </summary>
    cse_gc_card_info,           	// 获取卡牌信息
    cse_GC_CARD_DEAL,           	// 卡牌强化
    cse_new_GC_CARD_DEAL,          	// 新强化接口
    ces_GC_EMBATTLE,                // 阵容
    ces_GC_EMBATTLE_UPDATE,         // 阵容
    cse_GC_CARD_FREE_DEAL,      	// 卡牌免费强化
    cse_GC_CARD_EQUIP,          	// 穿戴卡牌装备
    cse_GC_CARD_BEGINNER,         	// 装备穿戴提示
    cse_GC_CARD_ITEM_COMPOSE,       // 装备材料合成
    cse_GC_CARD_CONVERT_troop,    	// 兵种转换
    cse_GC_CARD_CONVERT_skill,    	// 技能转换
    cse_update_coin,            	// 更新铜币
    cse_update_diamond,          	// 更新钻石

    cse_update_new_card,         	// 更新新卡牌
    cse_close_select_card,       	// 选择界面关闭
    cse_move_select_card,        	// 移动卡牌选择状态
    cse_select_card,             	// 选择卡牌
    cse_init_small_card,         	// 初始化小卡牌
    cse_update_small_card,       	// 更新小卡牌
    cse_update_lineup_effect,    	// 更新阵型效果
    cse_open_lineup_overview,    	// 打开阵型预览
    cse_close_lineup_overview,   	// 关闭阵型预览
    cse_add_lineup_card,         	// 添加阵容小卡
    cse_delete_lineup_card,      	// 删除阵容小卡
    cse_save_lineup,             	// 保存阵容
    cse_open_lineup_tips,        	// 打开阵容提示
    cse_open_lineup_effect,      	// 打开阵容效果详细
    cse_close_lineup_effect,     	// 关闭阵容效果详细
    cse_add_lineup_info,         	// 添加阵容详细信息项目
    cse_delete_lineup_info,      	// 删除阵容详细信息项目
    cse_open_card_bag,           	// 打开卡牌背包
    cse_open_advance_material_info, // 打开进阶材料详细 
    cse_update_advance_card_info,	// 更新培养卡
    cse_open_advance_playing_method,// 打开进阶材料玩法
    cse_enter_get_way,            	// 点击前往按钮
    cse_select_small_card,        	// 选中试炼小卡，用于做选中效果
    cse_select_bath_sell,        	// 是否选中了一键卖出
    cse_close_advance_material_view,// 关闭培养材料界面
    cse_update_daily_card,   	 	// 更新装备材料卡
    cse_select_general,             // 选择武将
    cse_update_line,				// 在阵容切换的时候，通知克制关系更新
    cse_select_all_resolve_card,   // 打开分解界面

    /// <summary>
    /// ce_item_compose is 42, and ce_show_card_info below is 48.
    /// </summary>
    ce_item_compose,				// 合成按钮
    ce_show_materials,				// 按需材料点击
    ce_goback_card_view,		    // 合成界面返回
    ce_play_equit_effect,            // 播放穿戴特效

    ce_play_card_effect,            // 播放强化特效
    ce_enable_button,               //强化按钮化的情况
    ce_show_card_info,              // 显示基础材料界面

    /***************精炼剑魂系统*************/
    cse_GC_CARD_STAR_LEVEL,          //升星
    /// <summary>
    /// case_GC_CARD_SWORD is 50, right after cse_GC_CARD_STAR_LEVEL at 49.
    /// </summary>
    case_GC_CARD_SWORD,              //精炼剑魂
    case_GC_CARD_GETWAY,			// 下一步
    case_GC_CARD_FAST_EQUIP,		// 点击快速佩戴
    case_GC_LUCK_EXCHARGE,          //开启自动兑换

    case_GC_UPDATE_GOLD,            //更新金钱
	case_GC_UPDATE_DIAMOND,         //更新钻石
    case_GC_PUB_BUY_WINE,			//购买喝酒次数
    /// <summary>
    /// From here the names are aliases: each copies the value of the member it names and adds no
    /// new event. Two names for one value cannot both be case labels in one switch.
    /// </summary>
    GC_CARD_DEAL = cse_GC_CARD_DEAL,
    CARDSYSTEM_DEALCARD = cse_GC_CARD_DEAL,
    GC_CARD_FREE_DEAL = cse_GC_CARD_FREE_DEAL,
    CARDSYSTEM_DEAL_BIGCAR = cse_GC_CARD_FREE_DEAL,
    /// <summary>
    /// RefreshCardData is 5, the same as GC_CARD_FREE_DEAL and CARDSYSTEM_DEAL_BIGCAR, so raising
    /// any of the three is the same event.
    /// </summary>
    RefreshCardData = cse_GC_CARD_FREE_DEAL,
    CARDSYSTEM_BUY_WINE = case_GC_PUB_BUY_WINE,
    /// <summary>
    /// DrawUseWineBack and CARDSYSTEM_BUY_WINE are both 56.
    /// </summary>
    DrawUseWineBack = case_GC_PUB_BUY_WINE,
    CARDSYSTEM_SWORD = case_GC_CARD_SWORD,
    CARDSYSTEM_FAST_EQUIP_CARD = case_GC_CARD_FAST_EQUIP,
    CARDSYSTEM_CARD_ADD_STAR_ADDPROPERTY = cse_GC_CARD_STAR_LEVEL,
    CARDSYSTEM_EQUIPCOMPLETE = cse_GC_CARD_EQUIP,
    CARDSYSTEM_CARD_COMPOSE = cse_GC_CARD_ITEM_COMPOSE,
    CARDSYSTEM_EXCHANGE = case_GC_LUCK_EXCHARGE,
    /// <summary>
    /// BEGINRESET restarts the implicit count one past case_GC_PUB_BUY_WINE, at 57, so the members
    /// after it get fresh values.
    /// </summary>
    BEGINRESET = case_GC_PUB_BUY_WINE + 1,
    CARDSYSTEM_HAVECARD,
    /// <summary>
    /// UpdateMainRedTips is 58. As an explicit alias it sets the count, so CARDSYSTEM_CARD_GROW is
    /// 59 and OnCreateNewCard ends at 72.
    /// </summary>
    UpdateMainRedTips = CARDSYSTEM_HAVECARD,
    CARDSYSTEM_CARD_GROW,
    CARDSYSTEM_GETCAHEROCARD,
    CARDSYSTEM_GETCAMERSENARY,
    CARD_LIST_CHANGE,
    CardBag_EnableButton,
    CardBagShowSoulParticle,
    CHANGE_CARD_BEGINNER,
    CHANGE_CARD_SORTLIST,
    ConvertCard,
    EQUIP_FOR_CARD,
    GC_USE_VIRTUAL_WINE,
    GUIDE_CARD_AGAIN,
    ON_SCROLL_EFFECT_ON,
    OnCreateNewCard,
    /// <summary>
    /// UPDATEINFO is a third name for 58; an implicit member appended after it would be 59 and
    /// equal CARDSYSTEM_CARD_GROW.
    /// </summary>
    UPDATEINFO = CARDSYSTEM_HAVECARD,
}

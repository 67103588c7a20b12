/// <summary>
/// 十字军山谷战
/// </summary>
public enum CruciataShadowEvent
{

    ce_CRUCIATA_CLICKICON = 0,
    ce_CRUCIATA_CLICKTOHELP,
    ce_CRUCIATA_CLICKTOSELECTTYPE,

    /// <summary>
    /// Numbering continues from the explicit 0 above, and the blank lines skip no value:
    /// gc_GET_WAR_TOP_INFO is 3 and ce_OPEN_BATTLE_PANEL is 18.
    /// </summary>
    gc_GET_WAR_TOP_INFO,           // 获取顶部数据
    gc_WAR_GOD_BUY_TOKEN,          // 军神补充次数
    gc_WAR_GOD_GET_HELP_BOX,       // 领取援军宝箱
    gc_WAR_GOD_BUY_DUNGEON,        // 购买副本次数
    gc_WAR_GOD_SWEEP,              // 十字军战扫荡
    gc_WAR_GOD_SEEK_HELP,          // 索取援军
    gc_WAR_GOD_GET_DUNGEON_BOX,    // 获取副本宝箱
    gc_WAR_GOD_PUSH_HELP,          // 推送万能兵从乱世魔姬副本获得
    gc_WAR_GOD_PUSH_HELP_RESULT,   // 推送万能兵挑战副本显示结果
	gc_WAR_GOD_PUSH_DUNGEON_UNLOCK, // 推送副本解锁

    ce_WAR_GOD_BUY_TOKEN_ANIM,   // 补充次数的buyanim
    ce_WAR_OPEN_ADD_DUNGEON_NUM, // 点击增加副本次数 显示商城界面的事件
    ce_WAR_OPEN_BOX_PANEL,      // 点击宝箱
    ce_WAR_OPEN_ENEMY_PANEL,    // 点击敌人了
    gc_WAR_GOD_PUSH_LOG,
	ce_OPEN_BATTLE_PANEL,	//点击前往挑战的敌人
	BuyCount,
	ChangeFriendShowType,
	ShowInfo,
	ShowShopUI,
	ShowTeamUI,
}

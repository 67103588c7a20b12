/// <summary>
/// 十字军战
/// </summary>
public enum CruciataEvent
{
	/// <summary>
	/// Values are implicit and positional: cruciata_request is 0 and cruciata_zoneClick is 17.
	/// Append new members so existing values stay stable.
	/// </summary>
	cruciata_request,			//战斗请求
	cruciata_se_enter,			// 战场进入
	cruciata_fight_result,		// 战斗结果
	cruciata_flag_clicked,		//Flag被点击了
	cruciata_sweep_result,		//扫荡结果
	cruciata_fight,				// 战斗
	cruciata_reset,				//重置
	cruciata_getSucceed,		//碎片轨迹导入成功
	cruciata_clickReward,		//点击领取奖励
	cruciata_info,				//设置概要信息
	cruciata_resetTip,			//重置次数tip
	cruciata_dialog,			//十字军战对话
	cruciata_closeInfo,			//关闭概要信息
	cruciata_show_next_item,	// 展示下一个
    cruciata_hide_some_panel,   // 隐藏特定界面
    cruciata_rewardSuccess,     // 领取十字军战奖励成功
    cruciata_showEffect,        // 能打的副本显示光效
    cruciata_zoneClick,         // 点了某个区域
}

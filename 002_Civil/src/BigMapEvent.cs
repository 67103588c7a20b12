/// <summary>
/// Big-map events with explicit values from 0 to 22, so reordering the lines changes no value.
/// ENTER_BIGMAP and LEAVE_BIGMAP are only new names for the join and leave values 0 and 1.
/// </summary>
public enum BigMapEvent
{
	GC_MAINMAP_JOIN 	                = 0,  	//连接
	GC_MAINMAP_LEAVE 	                = 1,  	//退出
    GC_MAINMAP_QUARTS_OPEN 			    = 2,	//寻访
    GC_MAINMAP_QUARTS_UPGRADE           = 3,    //升级
    GC_MAINMAP_QUARTS_COLLECT           = 4,    //收取
    GC_MAINMAP_QUARTS_GARRISON 		    = 5,	//驻守
	GC_MAINMAP_QUARTS_DODGE 		    = 6,	//驱逐
	GC_MAINMAP_QUARTS_INFO 		        = 7,	//矿场信息推送
	GC_MAINMAP_CORPS_VGTK 	            = 8,    //点击打开进攻界面
    GC_MAINMAP_CORPS_VGTK_2 	        = 9,    //点击关闭进攻界面
    GC_MAINMAP_CORPS_CANCEL             = 10,   //取消进攻
    GC_MAINMAP_CORPS_PUSH               = 11,   //矿场军团推送

	GC_QUART_START_UPGRADE              = 12,	//开始研究
	GC_QUART_CHECK_UPGRADE              = 13,	//检查是否研究完毕，研究完毕推送

	GC_MAINMAP_QUART_BATTLE 			= 14,

    show_tribe_info_panel                = 15,//黄巾部落信息
    show_tribe_attack_panel              = 16, // 进攻面板
    close_panel_tribe_info               = 17,
    close_panel_tribe_attack             = 18,
    cloud_splash_finished                = 19,
    ui_slider_in_out                     = 20,//敌方出现
    ui_slider_in_out_finished            = 21,//敌方出现
	ENTER_BIGMAP = GC_MAINMAP_JOIN,
	LEAVE_BIGMAP = GC_MAINMAP_LEAVE,
	/// <summary>
	/// INIT_BIGMAP_FINISH takes 22, one past ui_slider_in_out_finished, so it reuses no value; an
	/// implicit member added after it would be 23.
	/// </summary>
	INIT_BIGMAP_FINISH = 22,
}

/// <summary>
/// 武道会
/// </summary>
public enum ContestEvent
{
    /// <summary>
    /// Values are implicit and positional, from 0 up to 12 for cse_GC_PUSH_BATTLE_WIN.
    /// </summary>
    cse_GC_GET_CONTEST_INFO,								//武道会主界面
    cse_GC_KNOCKOUT_CONTEST_INFO,							//淘汰赛期间独有的界面
    cse_GC_GET_CONTEST_ROOM_INFO,							//进入战斗室
    cse_GC_CONTEST_RECEIVE_CHAMPION_REWARD,					//领取冠军奖励
    cse_GC_CONTEST_RECEIVE_GUESS_REWARD,					//领取竞猜奖励
    cse_GC_GET_CONTEST_ENTRY,								//这里是可以观战的
    cse_GC_CONTEST_GUESS,									//点击手中的一票竞猜
    /// <summary>
    /// This is the only member with the cae_ prefix, and it still takes value 7 in sequence.
    /// </summary>
    cae_GC_CONTEST_READY_FIGHT,								//开始战斗指令
    cse_GC_CONTEST_DICE,									//随机天数通知
	cse_GC_PUSH_ENEMY_GIVE_UP,                              //推送敌人放弃
	cse_GC_TOTAL_CHAMPION_REWARD,							//推送获奖内容
	cse_GC_GET_CONTEST_IS_STARTING,
    cse_GC_PUSH_BATTLE_WIN,                                 //推送战斗胜利
}

/// <summary>
/// Contest settings row with thirteen fields. Only championRewardRatio is a string, read fifth, so
/// a shift before it breaks the whole row.
/// </summary>
[System.Serializable]
public class Contest_modelData : DataBase{

    /// <summary>
	/// 最大轮次
	/// max_loop_count
	/// </summary>
	public int maxLoopCount;


    /// <summary>
	/// 每轮预测时间
	/// guess_time
	/// </summary>
	public int guessTime;


    /// <summary>
	/// 竞猜次数
	/// guess_count
	/// </summary>
	public int guessCount;


    /// <summary>
	/// 冠军插旗限制
	/// champion_reward_limit_gold
	/// </summary>
	public int championRewardLimitGold;


    /// <summary>
	/// 冠军排名奖励
	/// champion_reward_ratio
	/// </summary>
	public string championRewardRatio;


    /// <summary>
	/// 配置表ID
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 冠军插旗奖励
	/// guess_champion_gold_ratio
	/// </summary>
	public int guessChampionGoldRatio;


    /// <summary>
	/// 竞猜类型
	/// contest_type
	/// </summary>
	public int contestType;


    /// <summary>
	/// 最多竞猜奖励
	/// guess_gold
	/// </summary>
	public int guessGold;


    /// <summary>
	/// 每轮战斗时长
	/// loop_time
	/// </summary>
	public int loopTime;


    /// <summary>
	/// 战斗准备时长
	/// wait_fight_time
	/// </summary>
	public int waitFightTime;


    /// <summary>
	/// 排兵时长
	/// embattle_time
	/// </summary>
	public int embattleTime;


    /// <summary>
	/// 竞猜奖励
	/// guess_gold_ratio
	/// </summary>
	public int guessGoldRatio;
    /// <summary>
    /// Timings, counts and gold values are read as stored. Nothing here checks their ranges or
    /// units, and the order must match Write.
    /// </summary>
    public override void Read (ReadData rd)
	{
		maxLoopCount=rd.ReadInt();
		guessTime=rd.ReadInt();
		guessCount=rd.ReadInt();
		championRewardLimitGold=rd.ReadInt();
		championRewardRatio=rd.ReadString();
		id=rd.ReadInt();
		guessChampionGoldRatio=rd.ReadInt();
		contestType=rd.ReadInt();
		guessGold=rd.ReadInt();
		loopTime=rd.ReadInt();
		waitFightTime=rd.ReadInt();
		embattleTime=rd.ReadInt();
		guessGoldRatio=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		// Write order defines the layout that Read expects. Add a new field at the same position
		// in both methods.
		wd.Write(maxLoopCount);
		wd.Write(guessTime);
		wd.Write(guessCount);
		wd.Write(championRewardLimitGold);
		wd.Write(championRewardRatio);
		wd.Write(id);
		wd.Write(guessChampionGoldRatio);
		wd.Write(contestType);
		wd.Write(guessGold);
		wd.Write(loopTime);
		wd.Write(waitFightTime);
		wd.Write(embattleTime);
		wd.Write(guessGoldRatio);
	}
}

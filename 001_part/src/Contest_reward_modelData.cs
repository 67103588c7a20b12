/// <summary>
/// Contest reward row for a rank band between minRank and maxRank. depiction is shown through a
/// localization key.
/// </summary>
[System.Serializable]
public class Contest_reward_modelData : DataBase{

    /// <summary>
	/// 冠军插旗限制
	/// champion_reward_limit_gold
	/// </summary>
	public int championRewardLimitGold;


    /// <summary>
	/// 最低排名
	/// min_rank
	/// </summary>
	public int minRank;


    /// <summary>
	/// 物品组ID
	/// output_id
	/// </summary>
	public int outputId;

    /// <summary>
    /// Cache for the looked-up depiction text, filled on first get.
    /// </summary>
    private string _depiction;
    /// <summary>
    /// 字段
    /// depiction
	/// </summary>
	public string __depiction;

    /// <summary>
    /// 字段
    /// depiction
	/// </summary>
	public string depiction
    {
        // Lookup runs only while the cache is null, so a null result is looked up again on each
        // access.
        get
        {
            if (_depiction == null)
            {
                _depiction = LSTransfer.Get(__depiction);
            }
            return _depiction;
        }
        // Assigning replaces the shown text only. Write still emits __depiction.
        set
        {
            _depiction = value;
        }
    }


    /// <summary>
	/// 竞猜类型
	/// contest_type
	/// </summary>
	public int contestType;


    /// <summary>
	/// 邮件标题
	/// email_id
	/// </summary>
	public int emailId;


    /// <summary>
	/// ID
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 最高排名
	/// max_rank
	/// </summary>
	public int maxRank;
    /// <summary>
    /// Reads the raw key into __depiction. The order must match Write.
    /// </summary>
    public override void Read (ReadData rd)
	{
		championRewardLimitGold=rd.ReadInt();
		minRank=rd.ReadInt();
		outputId=rd.ReadInt();
		__depiction=rd.ReadString();
		contestType=rd.ReadInt();
		emailId=rd.ReadInt();
		id=rd.ReadInt();
		maxRank=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		// Same order as Read, with the key written rather than the resolved text.
		wd.Write(championRewardLimitGold);
		wd.Write(minRank);
		wd.Write(outputId);
		wd.Write(__depiction);
		wd.Write(contestType);
		wd.Write(emailId);
		wd.Write(id);
		wd.Write(maxRank);
	}
}

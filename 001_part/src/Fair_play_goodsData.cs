/// <summary>
/// Row of the fair-play exchange goods table: five integers, with the score and both limits kept as
/// stored.
/// </summary>
[System.Serializable]
public class Fair_play_goodsData : DataBase{

    /// <summary>
	/// 兑换ID
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 奖励ID
	/// output_id
	/// </summary>
	public int outputId;


    /// <summary>
	/// 等级限制
	/// level_limit
	/// </summary>
	public int levelLimit;


    /// <summary>
	/// 所需积分
	/// score
	/// </summary>
	public int score;


    /// <summary>
	/// 军衔限制ID
	/// rank_id_limit
	/// </summary>
	public int rankIdLimit;
    /// <summary>
    /// Order must match Write; swapping two ints still loads, but silently into the wrong fields.
    /// </summary>
    public override void Read (ReadData rd)
	{
		id=rd.ReadInt();
		outputId=rd.ReadInt();
		levelLimit=rd.ReadInt();
		score=rd.ReadInt();
		rankIdLimit=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(id);
		wd.Write(outputId);
		wd.Write(levelLimit);
		wd.Write(score);
		wd.Write(rankIdLimit);
	}
}

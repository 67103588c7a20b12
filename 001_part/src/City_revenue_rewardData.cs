/// <summary>
/// Revenue reward row that maps a count reached in a city to a rewards string.
/// </summary>
[System.Serializable]
public class City_revenue_rewardData : DataBase{

    /// <summary>
	/// 城镇扫荡到达数值
	/// revenueCount
	/// </summary>
	public int revenueCount;


    /// <summary>
	/// 内部地图扫荡奖励
	/// rewards
	/// </summary>
	public string rewards;


    /// <summary>
	/// 城镇ID
	/// cityId
	/// </summary>
	public int cityId;


    /// <summary>
    /// Order must match Write. This row has no id field.
    /// </summary>
    public override void Read(ReadData rd)
	{
		revenueCount=rd.ReadInt();
		rewards=rd.ReadString();
		cityId=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(revenueCount);
		wd.Write(rewards);
		wd.Write(cityId);
	}
}

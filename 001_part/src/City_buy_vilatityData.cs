/// <summary>
/// Price row giving the diamond cost for a given buy count.
/// </summary>
[System.Serializable]
public class City_buy_vilatityData : DataBase{

    /// <summary>
	/// 购买次数
	/// buyCount
	/// </summary>
	public int buyCount;


    /// <summary>
	/// 钻石数量
	/// diamond
	/// </summary>
	public int diamond;


    /// <summary>
	/// 配置索引1开始
	/// id
	/// </summary>
	public int id;


    /// <summary>
    /// Order must match Write: buyCount, diamond, id.
    /// </summary>
    public override void Read(ReadData rd)
	{
		buyCount=rd.ReadInt();
		diamond=rd.ReadInt();
		id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(buyCount);
		wd.Write(diamond);
		wd.Write(id);
	}
}

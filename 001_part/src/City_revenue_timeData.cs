/// <summary>
/// Revenue refresh row holding only id and time.
/// </summary>
[System.Serializable]
public class City_revenue_timeData : DataBase{

    /// <summary>
	/// Id奖励表中概率因子配置
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 时间刷新
	/// time
	/// </summary>
	public int time;
    /// <summary>
    /// Order must match Write: id, then time.
    /// </summary>
    public override void Read(ReadData rd)
	{
		id=rd.ReadInt();
		time=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(id);
		wd.Write(time);
	}
}

/// <summary>
/// Row of the PvP opening table. Start, end and weeks are strings, and order is a display sort
/// value.
/// </summary>
[System.Serializable]
public class Fair_pvp_openData : DataBase{

    /// <summary>
	/// 玩法开放ID
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 开放开始时间
	/// start_time
	/// </summary>
	public string startTime;


    /// <summary>
	/// 开放结束时间
	/// end_time
	/// </summary>
	public string endTime;


    /// <summary>
	/// 展示顺序
	/// order
	/// </summary>
	public int order;


    /// <summary>
	/// 星期
	/// weeks
	/// </summary>
	public string weeks;


    /// <summary>
	/// 玩法类型
	/// pvp_type
	/// </summary>
	public int pvpType;
    /// <summary>
    /// Order must match Write; the stream holds only values, no names.
    /// </summary>
    public override void Read (ReadData rd)
	{
		id=rd.ReadInt();
		startTime=rd.ReadString();
		endTime=rd.ReadString();
		order=rd.ReadInt();
		weeks=rd.ReadString();
		pvpType=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(id);
		wd.Write(startTime);
		wd.Write(endTime);
		wd.Write(order);
		wd.Write(weeks);
		wd.Write(pvpType);
	}
}

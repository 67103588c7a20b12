/// <summary>
/// City award row. awards is an unparsed string.
/// </summary>
[System.Serializable]
public class City_awardData : DataBase{

    /// <summary>
	/// 奖励列表
	/// awards
	/// </summary>
	public string awards;


    /// <summary>
	/// 城镇ID
	/// cityid
	/// </summary>
	public int cityid;


    /// <summary>
	/// 标识
	/// id
	/// </summary>
	public int id;
    /// <summary>
    /// Order must match Write; the fields are read as awards, cityid, id.
    /// </summary>
    public override void Read(ReadData rd)
	{
		awards=rd.ReadString();
		cityid=rd.ReadInt();
		id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(awards);
		wd.Write(cityid);
		wd.Write(id);
	}
}

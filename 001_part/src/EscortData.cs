/// <summary>
/// Escort settings row: four integers in a fixed order.
/// </summary>
[System.Serializable]
public class EscortData : DataBase{

    /// <summary>
	/// 开启等级
	/// open_level
	/// </summary>
	public int open_level;


    /// <summary>
	/// 扫荡等级限制
	/// sweep_level
	/// </summary>
	public int sweep_level;


    /// <summary>
	/// 每日次数
	/// times
	/// </summary>
	public int times;


    /// <summary>
	/// ID
	/// id
	/// </summary>
	public int id;
    /// <summary>
    /// Order must match Write; a mismatch shifts the levels and the daily count into the wrong
    /// fields.
    /// </summary>
    public override void Read (ReadData rd)
	{
		open_level=rd.ReadInt();
		sweep_level=rd.ReadInt();
		times=rd.ReadInt();
		id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(open_level);
		wd.Write(sweep_level);
		wd.Write(times);
		wd.Write(id);
	}
}

/// <summary>
/// Exchange refresh cost row, made of four integers in a fixed order.
/// </summary>
[System.Serializable]
public class Convert_consumeData : DataBase{

    /// <summary>
	/// 消耗ID
	/// comsume_id
	/// </summary>
	public int comsume_id;


    /// <summary>
	/// 刷新消耗次数
	/// times
	/// </summary>
	public int times;


    /// <summary>
	/// 规则
	/// rule_id
	/// </summary>
	public int rule_id;


    /// <summary>
	/// ID
	/// id
	/// </summary>
	public int id;
    /// <summary>
    /// Order must equal Write, because the stream carries no field tags.
    /// </summary>
    public override void Read (ReadData rd)
	{
		comsume_id=rd.ReadInt();
		times=rd.ReadInt();
		rule_id=rd.ReadInt();
		id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(comsume_id);
		wd.Write(times);
		wd.Write(rule_id);
		wd.Write(id);
	}
}

/// <summary>
/// Dial cost row. The field name comsume_id is used as it stands here and in the stream order.
/// </summary>
[System.Serializable]
public class Dial_consumeData : DataBase{

    /// <summary>
	/// Comsume表ID
	/// comsume_id
	/// </summary>
	public int comsume_id;


    /// <summary>
	/// 次数
	/// times
	/// </summary>
	public int times;


    /// <summary>
	/// 规则表ID
	/// rule_id
	/// </summary>
	public int rule_id;


    /// <summary>
	/// 表ID
	/// id
	/// </summary>
	public int id;
    /// <summary>
    /// Reads in the same order as Write. Keep the two methods in step.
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

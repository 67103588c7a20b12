/// <summary>
/// Exchange entry row. weight is kept as a raw integer, and mark flags the red-dot display.
/// </summary>
[System.Serializable]
public class ConvertData : DataBase{

    /// <summary>
	/// 唯一标识
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 物品ID
	/// output_id
	/// </summary>
	public int output_id;


    /// <summary>
	/// 规则ID
	/// rule_id
	/// </summary>
	public int rule_id;


    /// <summary>
	/// 权重概率
	/// weight
	/// </summary>
	public int weight;


    /// <summary>
	/// 兑换物品显示红点标记
	/// mark
	/// </summary>
	public int mark;
    /// <summary>
    /// Mirror of Write; changing one method without the other corrupts every later row.
    /// </summary>
    public override void Read (ReadData rd)
	{
		id=rd.ReadInt();
		output_id=rd.ReadInt();
		rule_id=rd.ReadInt();
		weight=rd.ReadInt();
		mark=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(id);
		wd.Write(output_id);
		wd.Write(rule_id);
		wd.Write(weight);
		wd.Write(mark);
	}
}

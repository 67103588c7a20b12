/// <summary>
/// Row of the farm land table, with three integers stored as id, level, consumeId.
/// </summary>
[System.Serializable]
public class Farm_open_landData : DataBase{

    /// <summary>
	/// 土地物品ID
	/// land_id
	/// </summary>
	public int id;


    /// <summary>
	/// 土地等级
	/// land_lv
	/// </summary>
	public int level;


    /// <summary>
	/// 消耗ID
	/// consume_id
	/// </summary>
	public int consumeId;
    /// <summary>
    /// Reads in the same order that Write uses. Any change must be made to both methods together.
    /// </summary>
    public override void Read (ReadData rd)
	{
		id=rd.ReadInt();
		level=rd.ReadInt();
		consumeId=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(id);
		wd.Write(level);
		wd.Write(consumeId);
	}
}

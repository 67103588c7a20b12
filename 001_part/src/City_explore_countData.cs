/// <summary>
/// Explore cost row for a given count.
/// </summary>
[System.Serializable]
public class City_explore_countData : DataBase{

    /// <summary>
	/// 次数
	/// count
	/// </summary>
	public int count;


    /// <summary>
	/// 物品ID
	/// consume_id
	/// </summary>
	public int consumeId;


    /// <summary>
	/// 配置索引1开始
	/// id
	/// </summary>
	public int id;


    /// <summary>
    /// Order must match Write: count, consumeId, id.
    /// </summary>
    public override void Read(ReadData rd)
	{
		count=rd.ReadInt();
		consumeId=rd.ReadInt();
		id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(count);
		wd.Write(consumeId);
		wd.Write(id);
	}
}

/// <summary>
/// Row of the farm seed table. Integer and string fields are interleaved, so a reorder changes
/// which read type hits which bytes.
/// </summary>
[System.Serializable]
public class Farm_seedData : DataBase{

    /// <summary>
	/// 成熟预收获时间(s)
	/// receive_time
	/// </summary>
	public int receiveTime;


    /// <summary>
	/// 成熟片段显示资源
	/// mature_model
	/// </summary>
	public string matureModel;


    /// <summary>
	/// 物品ID
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 预览挂件资源
	/// seed_model
	/// </summary>
	public string seedModel;


    /// <summary>
	/// 播种奖励ID
	/// seed_id
	/// </summary>
	public int seedId;


    /// <summary>
	/// 种植片段显示资源
	/// seeding_model
	/// </summary>
	public string seedingModel;


    /// <summary>
	/// 收获奖励ID
	/// output_id
	/// </summary>
	public int outputId;


    /// <summary>
	/// 上限数量
	/// limit_count
	/// </summary>
	public int limitCount;


    /// <summary>
	/// 可种植数量
	/// plant_count
	/// </summary>
	public int plantCount;


    /// <summary>
	/// 超出上限增加
	/// basic
	/// </summary>
	public int basic;


    /// <summary>
	/// 种子消耗ID
	/// consume_id
	/// </summary>
	public int consumeId;
    /// <summary>
    /// Order must mirror Write. A string read at an integer's slot misreads the rest of the row.
    /// </summary>
    public override void Read (ReadData rd)
	{
		receiveTime=rd.ReadInt();
		matureModel=rd.ReadString();
		id=rd.ReadInt();
		seedModel=rd.ReadString();
		seedId=rd.ReadInt();
		seedingModel=rd.ReadString();
		outputId=rd.ReadInt();
		limitCount=rd.ReadInt();
		plantCount=rd.ReadInt();
		basic=rd.ReadInt();
		consumeId=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		// Writes in the exact order that Read consumes. Add new fields to both methods at the same
		// position.
		wd.Write(receiveTime);
		wd.Write(matureModel);
		wd.Write(id);
		wd.Write(seedModel);
		wd.Write(seedId);
		wd.Write(seedingModel);
		wd.Write(outputId);
		wd.Write(limitCount);
		wd.Write(plantCount);
		wd.Write(basic);
		wd.Write(consumeId);
	}
}

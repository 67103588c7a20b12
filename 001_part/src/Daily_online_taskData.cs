/// <summary>
/// Daily online task row: type, reward group, required online time and id.
/// </summary>
[System.Serializable]
public class Daily_online_taskData : DataBase{

    /// <summary>
	/// 任务类型
	/// type
	/// </summary>
	public int type;


    /// <summary>
	/// 任务物品组id
	/// output_id
	/// </summary>
	public int outputId;


    /// <summary>
	/// 任务需要的在线时长
	/// online_time
	/// </summary>
	public int onlineTime;


    /// <summary>
	/// 在线时长任务id
	/// id
	/// </summary>
	public int id;
    /// <summary>
    /// Order must match Write exactly, since nothing in the data realigns a misread.
    /// </summary>
    public override void Read (ReadData rd)
	{
		type=rd.ReadInt();
		outputId=rd.ReadInt();
		onlineTime=rd.ReadInt();
		id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(type);
		wd.Write(outputId);
		wd.Write(onlineTime);
		wd.Write(id);
	}
}

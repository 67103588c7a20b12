/// <summary>
/// Explore entry row: progress type, two icon ids and id.
/// </summary>
[System.Serializable]
public class City_explore_enterData : DataBase{

    /// <summary>
	/// 探索进度类型
	/// type
	/// </summary>
	public int type;


    /// <summary>
	/// Idd地图图标
	/// outputIcon
	/// </summary>
	public int outputIcon;


    /// <summary>
	/// 探索小界面板图标
	/// runeIcon
	/// </summary>
	public int runeIcon;


    /// <summary>
	/// 配置索引1开始
	/// id
	/// </summary>
	public int id;


    /// <summary>
    /// Four ints in a fixed order, identical to Write. A swap would load without error but be
    /// wrong.
    /// </summary>
    public override void Read(ReadData rd)
	{
		type=rd.ReadInt();
		outputIcon=rd.ReadInt();
		runeIcon=rd.ReadInt();
		id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(type);
		wd.Write(outputIcon);
		wd.Write(runeIcon);
		wd.Write(id);
	}
}

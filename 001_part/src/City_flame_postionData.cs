/// <summary>
/// Torch placement row. flamePos is kept as an unparsed string.
/// </summary>
[System.Serializable]
public class City_flame_postionData : DataBase{

    /// <summary>
	/// 内部地图资源
	/// city_background
	/// </summary>
	public string city_background;


    /// <summary>
	/// 火炬位置 
	/// flamePos
	/// </summary>
	public string flamePos;


    /// <summary>
	/// 配置索引1开始
	/// id
	/// </summary>
	public int id;


    /// <summary>
    /// Order must match Write: background, positions, id.
    /// </summary>
    public override void Read(ReadData rd)
	{
		city_background=rd.ReadString();
		flamePos=rd.ReadString();
		id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(city_background);
		wd.Write(flamePos);
		wd.Write(id);
	}
}

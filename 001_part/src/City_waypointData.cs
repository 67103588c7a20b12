/// <summary>
/// Waypoint route row from one point to another. distance is a cell count and way_points is an
/// unparsed string.
/// </summary>
[System.Serializable]
public class City_waypointData : DataBase{

    /// <summary>
	/// 配置索引1开始
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 路线
	/// way_points
	/// </summary>
	public string way_points;


    /// <summary>
	/// 开启类型
	/// type
	/// </summary>
	public int type;


    /// <summary>
	/// 终点
	/// to
	/// </summary>
	public int to;


    /// <summary>
	/// 距离（格子数）
	/// distance
	/// </summary>
	public int distance;


    /// <summary>
	/// 起点
	/// from
	/// </summary>
	public int from;


    /// <summary>
    /// Order must match Write. to is read before from, so keep that order when editing.
    /// </summary>
    public override void Read(ReadData rd)
	{
		id=rd.ReadInt();
		way_points=rd.ReadString();
		type=rd.ReadInt();
		to=rd.ReadInt();
		distance=rd.ReadInt();
		from=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(id);
		wd.Write(way_points);
		wd.Write(type);
		wd.Write(to);
		wd.Write(distance);
		wd.Write(from);
	}
}

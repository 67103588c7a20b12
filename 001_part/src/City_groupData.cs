/// <summary>
/// City group row. cloud_position is the only string and comes last.
/// </summary>
[System.Serializable]
public class City_groupData : DataBase{

    /// <summary>
	/// id
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 地图位置
	/// position
	/// </summary>
	public int position;


    /// <summary>
	/// 该组探索胜利解锁的地下城id
	/// explore_dungeon
	/// </summary>
	public int explore_dungeon;


    /// <summary>
	/// 进阶等级探索等级
	/// explore_level
	/// </summary>
	public int explore_level;


    /// <summary>
	/// 进阶等级探索完成金币
	/// explore_gold
	/// </summary>
	public int explore_gold;


    /// <summary>
	/// 云
	/// cloud_position
	/// </summary>
	public string cloud_position;
    /// <summary>
    /// Five ints, then the string. The order must equal Write.
    /// </summary>
    public override void Read(ReadData rd)
	{
		id=rd.ReadInt();
		position=rd.ReadInt();
		explore_dungeon=rd.ReadInt();
		explore_level=rd.ReadInt();
		explore_gold=rd.ReadInt();
		cloud_position=rd.ReadString();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(id);
		wd.Write(position);
		wd.Write(explore_dungeon);
		wd.Write(explore_level);
		wd.Write(explore_gold);
		wd.Write(cloud_position);
	}
}

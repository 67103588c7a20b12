/// <summary>
/// Row of the fair-play general table. skills and attributes stay as raw strings.
/// </summary>
[System.Serializable]
public class Fair_play_strategosData : DataBase{

    /// <summary>
	/// 配置表id
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 等级
	/// level
	/// </summary>
	public int level;


    /// <summary>
	/// 技能
	/// skills
	/// </summary>
	public string skills;


    /// <summary>
	/// 缘分
	/// attributes
	/// </summary>
	public string attributes;


    /// <summary>
	/// 星级
	/// star
	/// </summary>
	public int star;


    /// <summary>
	/// 武将ID
	/// strategos_id
	/// </summary>
	public int strategosId;
    /// <summary>
    /// Mirror of Write. Both methods must change together when a field is added or moved.
    /// </summary>
    public override void Read (ReadData rd)
	{
		id=rd.ReadInt();
		level=rd.ReadInt();
		skills=rd.ReadString();
		attributes=rd.ReadString();
		star=rd.ReadInt();
		strategosId=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(id);
		wd.Write(level);
		wd.Write(skills);
		wd.Write(attributes);
		wd.Write(star);
		wd.Write(strategosId);
	}
}

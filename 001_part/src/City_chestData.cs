/// <summary>
/// City chest row with two localized texts, name and cityName, each resolved lazily from its key
/// field.
/// </summary>
[System.Serializable]
public class City_chestData : DataBase{

    #region LanguageAttribute

	private string _name;
	/// <summary>
	/// 字段
	/// name
	/// </summary>
	public  string __name;
	
	/// <summary>
	/// 字段
	/// name
	/// </summary>
	public string name
	{
		// Cached after the first non-null lookup of __name.
		get
		{
			if(_name == null)
			{
				_name = LSTransfer.Get(__name);
			}
			return _name;
		}
		// Changes the shown text only; the serialized key stays the same.
		set
		{
			_name = value;
		}
	}

	#endregion 

    /// <summary>
	/// X轴位置
	/// x
	/// </summary>
	public int x;


    /// <summary>
	/// Y轴位置
	/// y
	/// </summary>
	public int y;


    /// <summary>
	/// 模型ID
	/// role_id
	/// </summary>
	public int role_id;


    /// <summary>
	/// XodID
	/// xy_id
	/// </summary>
	public int xy_id;


    /// <summary>
	/// 占领后物品显示
	/// outputId
	/// </summary>
	public int outputId;


    /// <summary>
	/// 占领地图
	/// dungeonId
	/// </summary>
	public int dungeonId;


    /// <summary>
	/// 城镇分组
	/// cityGroupId
	/// </summary>
	public int cityGroupId;

    #region LanguageAttribute

	private string _cityName;
	/// <summary>
	/// 字段
	/// cityName
	/// </summary>
	public  string __cityName;
	
	/// <summary>
	/// 字段
	/// cityName
	/// </summary>
	public string cityName
	{
		// Same lazy lookup, keyed by __cityName.
		get
		{
			if(_cityName == null)
			{
				_cityName = LSTransfer.Get(__cityName);
			}
			return _cityName;
		}
		set
		{
			_cityName = value;
		}
	}

	#endregion 

    /// <summary>
	/// ID
	/// id
	/// </summary>
	public int id;
    /// <summary>
    /// Both keys are read raw. They sit first and ninth, around seven integers.
    /// </summary>
    public override void Read(ReadData rd)
	{
		__name=rd.ReadString();
		x=rd.ReadInt();
		y=rd.ReadInt();
		role_id=rd.ReadInt();
		xy_id=rd.ReadInt();
		outputId=rd.ReadInt();
		dungeonId=rd.ReadInt();
		cityGroupId=rd.ReadInt();
		__cityName=rd.ReadString();
		id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		// Same order as Read, writing keys rather than resolved text.
		wd.Write(__name);
		wd.Write(x);
		wd.Write(y);
		wd.Write(role_id);
		wd.Write(xy_id);
		wd.Write(outputId);
		wd.Write(dungeonId);
		wd.Write(cityGroupId);
		wd.Write(__cityName);
		wd.Write(id);
	}
}

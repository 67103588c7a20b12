/// <summary>
/// City tax row. times and name are both localization keys here, so times is text, not a number.
/// </summary>
[System.Serializable]
public class City_taxData : DataBase{

    /// <summary>
	/// ID
	/// id
	/// </summary>
	public int id;

    #region LanguageAttribute

	private string _times;
	/// <summary>
	/// 字段
	/// times
	/// </summary>
	public  string __times;
	
	/// <summary>
	/// 字段
	/// times
	/// </summary>
	public string times
	{
		// Cached after the first non-null lookup of __times.
		get
		{
			if(_times == null)
			{
				_times = LSTransfer.Get(__times);
			}
			return _times;
		}
		// Assigning changes only the display; __times is what gets written.
		set
		{
			_times = value;
		}
	}

	#endregion 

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
		// Lazy lookup keyed by __name.
		get
		{
			if(_name == null)
			{
				_name = LSTransfer.Get(__name);
			}
			return _name;
		}
		set
		{
			_name = value;
		}
	}

	#endregion 

    /// <summary>
	/// 类型
	/// type
	/// </summary>
	public int type;


    /// <summary>
	/// 品质
	/// quality
	/// </summary>
	public int quality;


    /// <summary>
	/// 物品
	/// itemId
	/// </summary>
	public int itemId;
    /// <summary>
    /// Both keys are read raw after id. The order must match Write.
    /// </summary>
    public override void Read(ReadData rd)
	{
		id=rd.ReadInt();
		__times=rd.ReadString();
		__name=rd.ReadString();
		type=rd.ReadInt();
		quality=rd.ReadInt();
		itemId=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(id);
		wd.Write(__times);
		wd.Write(__name);
		wd.Write(type);
		wd.Write(quality);
		wd.Write(itemId);
	}
}

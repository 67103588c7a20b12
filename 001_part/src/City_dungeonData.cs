/// <summary>
/// City dungeon row with localized info and name. enemies is an unparsed string.
/// </summary>
[System.Serializable]
public class City_dungeonData : DataBase{

    /// <summary>
	/// 图标
	/// icon
	/// </summary>
	public string icon;

    #region LanguageAttribute

	private string _info;
	/// <summary>
	/// 字段
	/// info
	/// </summary>
	public  string __info;
	
	/// <summary>
	/// 字段
	/// info
	/// </summary>
	public string info
	{
		// Cached after the first non-null lookup of __info.
		get
		{
			if(_info == null)
			{
				_info = LSTransfer.Get(__info);
			}
			return _info;
		}
		set
		{
			_info = value;
		}
	}

	#endregion 

    /// <summary>
	/// 内部物品ID
	/// dungeon_id
	/// </summary>
	public int dungeon_id;


    /// <summary>
	/// 需要分组id
	/// need_group_id
	/// </summary>
	public int need_group_id;


    /// <summary>
	/// 内部地图ID
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 完成前置地下城ID
	/// need_dungeon_id
	/// </summary>
	public int need_dungeon_id;


    /// <summary>
	/// 战斗关卡序列
	/// enemies
	/// </summary>
	public string enemies;


    /// <summary>
	/// 奖励物品序列
	/// reward_output_id
	/// </summary>
	public int reward_output_id;


    /// <summary>
	/// BOSS战斗
	/// boss
	/// </summary>
	public int boss;


    /// <summary>
	/// 城镇地图ID
	/// city
	/// </summary>
	public int city;


    /// <summary>
	/// 该地下城占领后城镇获得象征
	/// ration
	/// </summary>
	public int ration;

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
		// Cached after the first non-null lookup of __name. Assigning null resets it.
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
    /// Twelve fields; icon, __info, enemies and __name are the strings. The order must equal Write.
    /// </summary>
    public override void Read(ReadData rd)
	{
		icon=rd.ReadString();
		__info=rd.ReadString();
		dungeon_id=rd.ReadInt();
		need_group_id=rd.ReadInt();
		id=rd.ReadInt();
		need_dungeon_id=rd.ReadInt();
		enemies=rd.ReadString();
		reward_output_id=rd.ReadInt();
		boss=rd.ReadInt();
		city=rd.ReadInt();
		ration=rd.ReadInt();
		__name=rd.ReadString();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		// Mirror of Read. The raw keys are written, not the display texts.
		wd.Write(icon);
		wd.Write(__info);
		wd.Write(dungeon_id);
		wd.Write(need_group_id);
		wd.Write(id);
		wd.Write(need_dungeon_id);
		wd.Write(enemies);
		wd.Write(reward_output_id);
		wd.Write(boss);
		wd.Write(city);
		wd.Write(ration);
		wd.Write(__name);
	}
}

/// <summary>
/// City row with three localized texts (castellanName, info, name) plus many ids. Each text is
/// cached after its first lookup.
/// </summary>
[System.Serializable]
public class CityData : DataBase{

    #region LanguageAttribute

	private string _castellanName;
	/// <summary>
	/// 字段
	/// castellanName
	/// </summary>
	public  string __castellanName;
	
	/// <summary>
	/// 字段
	/// castellanName
	/// </summary>
	public string castellanName
	{
		// Lookup happens once while the cache is null. A null result from LSTransfer.Get is
		// retried on every access.
		get
		{
			if(_castellanName == null)
			{
				_castellanName = LSTransfer.Get(__castellanName);
			}
			return _castellanName;
		}
		// Only the cached display text changes. __castellanName, which Write saves, keeps its old
		// key.
		set
		{
			_castellanName = value;
		}
	}

	#endregion 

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
		// Same lazy pattern keyed by __info. Assigning null forces a fresh lookup.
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
	/// 坐标ID
	/// coordinate_id
	/// </summary>
	public int coordinate_id;


    /// <summary>
	/// 随机事件
	/// rand_order_id
	/// </summary>
	public int rand_order_id;


    /// <summary>
	/// 开启等级
	/// enter_level
	/// </summary>
	public int enter_level;


    /// <summary>
	/// 类型
	/// type
	/// </summary>
	public int type;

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
		// Lazy lookup keyed by __name, cached after the first non-null result.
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
	/// 扫荡显示
	/// sweep_order_output_id
	/// </summary>
	public int sweep_order_output_id;


    /// <summary>
	/// 扫荡所需地下城ID
	/// sweep_need_dungeon_id
	/// </summary>
	public int sweep_need_dungeon_id;


    /// <summary>
	/// 扫荡获得dungeon_id
	/// sweep_ration
	/// </summary>
	public int sweep_ration;


    /// <summary>
	/// 通过行囊获得物品列表
	/// item_module_id
	/// </summary>
	public int item_module_id;


    /// <summary>
	/// ID
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 城镇分组
	/// group
	/// </summary>
	public int group;


    /// <summary>
	/// 城池背景
	/// city_background
	/// </summary>
	public string city_background;


    /// <summary>
	/// 占领后显示武将
	/// hold_strategos_id
	/// </summary>
	public int hold_strategos_id;


    /// <summary>
	/// 城防加成
	/// hold_attr_add_id
	/// </summary>
	public int hold_attr_add_id;


    /// <summary>
	/// 占领后内部地下城序列
	/// hold_dungeon_id
	/// </summary>
	public int hold_dungeon_id;


    /// <summary>
	/// 内部地图显示图片
	/// icon
	/// </summary>
	public int icon;


    /// <summary>
	/// 背景音乐
	/// city_background_audio
	/// </summary>
	public int city_background_audio;


    /// <summary>
	/// 内信息政通记录值
	/// revenue_count
	/// </summary>
	public int revenue_count;


    /// <summary>
	/// 内地图探索奖励
	/// frist_explore_rewardId
	/// </summary>
	public int frist_explore_rewardId;


    /// <summary>
	/// 占领战斗ID
	/// hold_battleid
	/// </summary>
	public int hold_battleid;


    /// <summary>
	/// 攻打消耗
	/// att_consume_id
	/// </summary>
	public int att_consume_id;


    /// <summary>
	/// 通过奖励显示
	/// sweep_output_id
	/// </summary>
	public int sweep_output_id;

    /// <summary>
    /// Twenty-four fields in fixed order. The three localization keys sit at positions 1, 2 and 7,
    /// and city_background is the only other string.
    /// </summary>
    public override void Read(ReadData rd)
	{
		__castellanName=rd.ReadString();
		__info=rd.ReadString();
		coordinate_id=rd.ReadInt();
		rand_order_id=rd.ReadInt();
		enter_level=rd.ReadInt();
		type=rd.ReadInt();
		__name=rd.ReadString();
		sweep_order_output_id=rd.ReadInt();
		sweep_need_dungeon_id=rd.ReadInt();
		sweep_ration=rd.ReadInt();
		item_module_id=rd.ReadInt();
		id=rd.ReadInt();
		group=rd.ReadInt();
		city_background=rd.ReadString();
		hold_strategos_id=rd.ReadInt();
		hold_attr_add_id=rd.ReadInt();
		hold_dungeon_id=rd.ReadInt();
		icon=rd.ReadInt();
		city_background_audio=rd.ReadInt();
		revenue_count=rd.ReadInt();
		frist_explore_rewardId=rd.ReadInt();
		hold_battleid=rd.ReadInt();
		att_consume_id=rd.ReadInt();
		sweep_output_id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		// Must stay in the same order as Read. Keys are written, never the looked-up texts.
		wd.Write(__castellanName);
		wd.Write(__info);
		wd.Write(coordinate_id);
		wd.Write(rand_order_id);
		wd.Write(enter_level);
		wd.Write(type);
		wd.Write(__name);
		wd.Write(sweep_order_output_id);
		wd.Write(sweep_need_dungeon_id);
		wd.Write(sweep_ration);
		wd.Write(item_module_id);
		wd.Write(id);
		wd.Write(group);
		wd.Write(city_background);
		wd.Write(hold_strategos_id);
		wd.Write(hold_attr_add_id);
		wd.Write(hold_dungeon_id);
		wd.Write(icon);
		wd.Write(city_background_audio);
		wd.Write(revenue_count);
		wd.Write(frist_explore_rewardId);
		wd.Write(hold_battleid);
		wd.Write(att_consume_id);
		wd.Write(sweep_output_id);
	}
}

/// <summary>
/// Stronghold row with twenty fields, including localized initHoldName and strongholdName.
/// position, iconList and addedPercent stay unparsed strings.
/// </summary>
[System.Serializable]
public class City_war_strongholdData : DataBase{

    /// <summary>
	/// ID
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 城池ID
	/// cityId
	/// </summary>
	public int cityId;

    #region LanguageAttribute

	private string _initHoldName;
	/// <summary>
	/// 字段
	/// initHoldName
	/// </summary>
	public  string __initHoldName;
	
	/// <summary>
	/// 字段
	/// initHoldName
	/// </summary>
	public string initHoldName
	{
		// Cached after the first non-null lookup of __initHoldName.
		get
		{
			if(_initHoldName == null)
			{
				_initHoldName = LSTransfer.Get(__initHoldName);
			}
			return _initHoldName;
		}
		// Overrides the display only. __initHoldName is what gets saved.
		set
		{
			_initHoldName = value;
		}
	}

	#endregion 

    /// <summary>
	/// 花费金币
	/// gold
	/// </summary>
	public int gold;


    /// <summary>
	/// 攻打消耗物品
	/// attackConsumeId
	/// </summary>
	public int attackConsumeId;


    /// <summary>
	/// 坐标
	/// position
	/// </summary>
	public string position;


    /// <summary>
	/// 前置据点类型
	/// preStrongholdType
	/// </summary>
	public int preStrongholdType;


    /// <summary>
	/// 图标列表
	/// iconList
	/// </summary>
	public string iconList;

    #region LanguageAttribute

	private string _strongholdName;
	/// <summary>
	/// 字段
	/// strongholdName
	/// </summary>
	public  string __strongholdName;
	
	/// <summary>
	/// 字段
	/// strongholdName
	/// </summary>
	public string strongholdName
	{
		// Same lazy lookup keyed by __strongholdName. Setting null forces a fresh lookup.
		get
		{
			if(_strongholdName == null)
			{
				_strongholdName = LSTransfer.Get(__strongholdName);
			}
			return _strongholdName;
		}
		set
		{
			_strongholdName = value;
		}
	}

	#endregion 

    /// <summary>
	/// 原占领方标识
	/// initHoldIcon
	/// </summary>
	public int initHoldIcon;


    /// <summary>
	/// 攻打后物品
	/// attackOutputId
	/// </summary>
	public int attackOutputId;


    /// <summary>
	/// 占领战斗ID
	/// holdFightBattleId
	/// </summary>
	public int holdFightBattleId;


    /// <summary>
	/// 占领产出物品ID
	/// holdOutputId
	/// </summary>
	public int holdOutputId;


    /// <summary>
	/// 加成比例
	/// addedPercent
	/// </summary>
	public string addedPercent;


    /// <summary>
	/// 标识
	/// index
	/// </summary>
	public int index;


    /// <summary>
	/// 据点类型
	/// strongholdType
	/// </summary>
	public int strongholdType;


    /// <summary>
	/// 旋转角度Z轴
	/// rotationAngle
	/// </summary>
	public int rotationAngle;


    /// <summary>
	/// 据点防守物品ID
	/// defendOutputId
	/// </summary>
	public int defendOutputId;


    /// <summary>
	/// 占领产出物品间隔时间
	/// holdOutputGapTime
	/// </summary>
	public int holdOutputGapTime;


    /// <summary>
	/// 水晶
	/// crystal
	/// </summary>
	public int crystal;
    /// <summary>
    /// Read order is the layout. The strings sit at positions 3, 6, 8, 9 and 14, so moving any
    /// field shifts all later ints.
    /// </summary>
    public override void Read(ReadData rd)
	{
		id=rd.ReadInt();
		cityId=rd.ReadInt();
		__initHoldName=rd.ReadString();
		gold=rd.ReadInt();
		attackConsumeId=rd.ReadInt();
		position=rd.ReadString();
		preStrongholdType=rd.ReadInt();
		iconList=rd.ReadString();
		__strongholdName=rd.ReadString();
		initHoldIcon=rd.ReadInt();
		attackOutputId=rd.ReadInt();
		holdFightBattleId=rd.ReadInt();
		holdOutputId=rd.ReadInt();
		addedPercent=rd.ReadString();
		index=rd.ReadInt();
		strongholdType=rd.ReadInt();
		rotationAngle=rd.ReadInt();
		defendOutputId=rd.ReadInt();
		holdOutputGapTime=rd.ReadInt();
		crystal=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		// Must stay identical to Read. The keys are written, never the resolved text.
		wd.Write(id);
		wd.Write(cityId);
		wd.Write(__initHoldName);
		wd.Write(gold);
		wd.Write(attackConsumeId);
		wd.Write(position);
		wd.Write(preStrongholdType);
		wd.Write(iconList);
		wd.Write(__strongholdName);
		wd.Write(initHoldIcon);
		wd.Write(attackOutputId);
		wd.Write(holdFightBattleId);
		wd.Write(holdOutputId);
		wd.Write(addedPercent);
		wd.Write(index);
		wd.Write(strongholdType);
		wd.Write(rotationAngle);
		wd.Write(defendOutputId);
		wd.Write(holdOutputGapTime);
		wd.Write(crystal);
	}
}

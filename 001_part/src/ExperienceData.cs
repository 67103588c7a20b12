/// <summary>
/// Experience row. name and explain hold localization keys in the double-underscore fields, and the
/// display text is resolved on first access.
/// </summary>
[System.Serializable]
public class ExperienceData : DataBase{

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
		// Looks up once and caches the result. If the lookup returns null, it is retried on every
		// get.
		get
		{
			if(_name == null)
			{
				_name = LSTransfer.Get(__name);
			}
			return _name;
		}
		// Overrides the cached text only. Write serializes __name, so an assigned value is not
		// saved.
		set
		{
			_name = value;
		}
	}

	#endregion 

    /// <summary>
	/// 称号
	/// title
	/// </summary>
	public string title;


    /// <summary>
	/// 经验剩余数量
	/// residue
	/// </summary>
	public int residue;


    /// <summary>
	/// 华丽排行称号
	/// ranking_title
	/// </summary>
	public string ranking_title;


    /// <summary>
	/// 图标
	/// icon
	/// </summary>
	public string icon;


    /// <summary>
	/// 识别
	/// id
	/// </summary>
	public int id;
    #region LanguageAttribute

	private string _explain;
	/// <summary>
	/// 字段
	/// explain
	/// </summary>
	public  string __explain;
	
	/// <summary>
	/// 字段
	/// explain
	/// </summary>
	public string explain
	{
		// Same lazy cache as name, keyed by __explain.
		get
		{
			if(_explain == null)
			{
				_explain = LSTransfer.Get(__explain);
			}
			return _explain;
		}
		// Setting null makes the next get look the key up again.
		set
		{
			_explain = value;
		}
	}

	#endregion 

    /// <summary>
	/// 长条BG
	/// bg
	/// </summary>
	public string bg;
    /// <summary>
    /// Only the raw keys are read. The display caches stay empty until their first get.
    /// </summary>
    public override void Read (ReadData rd)
	{
		__name=rd.ReadString();
		title=rd.ReadString();
		residue=rd.ReadInt();
		ranking_title=rd.ReadString();
		icon=rd.ReadString();
		id=rd.ReadInt();
		__explain=rd.ReadString();
		bg=rd.ReadString();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		// Writes keys, not looked-up text, in the same order as Read.
		wd.Write(__name);
		wd.Write(title);
		wd.Write(residue);
		wd.Write(ranking_title);
		wd.Write(icon);
		wd.Write(id);
		wd.Write(__explain);
		wd.Write(bg);
	}
}

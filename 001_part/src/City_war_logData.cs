/// <summary>
/// War log row. The log text is resolved lazily from __log.
/// </summary>
[System.Serializable]
public class City_war_logData : DataBase{

    #region LanguageAttribute

	private string _log;
	/// <summary>
	/// 字段
	/// log
	/// </summary>
	public  string __log;
	
	/// <summary>
	/// 字段
	/// log
	/// </summary>
	public string log
	{
		// Lookup runs while the cache is null, so a null result is retried on every get.
		get
		{
			if(_log == null)
			{
				_log = LSTransfer.Get(__log);
			}
			return _log;
		}
		set
		{
			_log = value;
		}
	}

	#endregion 

    /// <summary>
	/// ID
	/// id
	/// </summary>
	public int id;
    /// <summary>
    /// Reads the key, then id, the same order Write uses.
    /// </summary>
    public override void Read(ReadData rd)
	{
		__log=rd.ReadString();
		id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(__log);
		wd.Write(id);
	}
}

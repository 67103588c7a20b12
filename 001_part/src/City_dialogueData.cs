/// <summary>
/// City dialogue line. The content text is resolved lazily from __content.
/// </summary>
[System.Serializable]
public class City_dialogueData : DataBase{

    /// <summary>
	/// 唯一标识
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 对话组ID
	/// dialogueid
	/// </summary>
	public int dialogueid;

    #region LanguageAttribute

	private string _content;
	/// <summary>
	/// 字段
	/// content
	/// </summary>
	public  string __content;
	
	/// <summary>
	/// 字段
	/// content
	/// </summary>
	public string content
	{
		// Looks up once while the cache is null. A null result is looked up again on the next
		// access.
		get
		{
			if(_content == null)
			{
				_content = LSTransfer.Get(__content);
			}
			return _content;
		}
		// Overrides the displayed line without touching __content, which is what Write saves.
		set
		{
			_content = value;
		}
	}

	#endregion 

    /// <summary>
	/// 角色头像
	/// index
	/// </summary>
	public int index;


    /// <summary>
	/// 模型资源
	/// libid
	/// </summary>
	public int libid;
    /// <summary>
    /// Order must match Write. The key is read third, between the two ids.
    /// </summary>
    public override void Read(ReadData rd)
	{
		id=rd.ReadInt();
		dialogueid=rd.ReadInt();
		__content=rd.ReadString();
		index=rd.ReadInt();
		libid=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(id);
		wd.Write(dialogueid);
		wd.Write(__content);
		wd.Write(index);
		wd.Write(libid);
	}
}

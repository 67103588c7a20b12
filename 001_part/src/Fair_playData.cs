/// <summary>
/// Row of the fair-play schedule table. The week, notice and time values are kept as raw strings
/// and are not parsed here.
/// </summary>
[System.Serializable]
public class Fair_playData : DataBase{

    /// <summary>
	/// 星期
	/// weeks
	/// </summary>
	public string weeks;


    /// <summary>
	/// 提前开启
	/// notice_minutes
	/// </summary>
	public string noticeMinutes;


    /// <summary>
	/// 开始时间
	/// start_time
	/// </summary>
	public string startTime;


    /// <summary>
	/// 模式
	/// type
	/// </summary>
	public int fairPlayType;


    /// <summary>
	/// 结束时间
	/// end_time
	/// </summary>
	public string endTime;


    /// <summary>
	/// 通知ID
	/// notice_id
	/// </summary>
	public int noticeId;


    /// <summary>
	/// 玩法战斗ID
	/// battle_id
	/// </summary>
	public int battleId;


    /// <summary>
	/// 玩家卡组顺序
	/// deck_sequence
	/// </summary>
	public string deckSequence;


    /// <summary>
	/// 玩法配置表
	/// id
	/// </summary>
	public int id;
    /// <summary>
    /// Field order here defines the binary layout and must stay identical to Write.
    /// </summary>
    public override void Read (ReadData rd)
	{
		weeks=rd.ReadString();
		noticeMinutes=rd.ReadString();
		startTime=rd.ReadString();
		fairPlayType=rd.ReadInt();
		endTime=rd.ReadString();
		noticeId=rd.ReadInt();
		battleId=rd.ReadInt();
		deckSequence=rd.ReadString();
		id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		// Keep this order in step with Read; the stream carries no field names.
		wd.Write(weeks);
		wd.Write(noticeMinutes);
		wd.Write(startTime);
		wd.Write(fairPlayType);
		wd.Write(endTime);
		wd.Write(noticeId);
		wd.Write(battleId);
		wd.Write(deckSequence);
		wd.Write(id);
	}
}

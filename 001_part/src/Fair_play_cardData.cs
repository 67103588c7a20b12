/// <summary>
/// Row of the fair-play card table, made of five integers in a fixed order.
/// </summary>
[System.Serializable]
public class Fair_play_cardData : DataBase{

    /// <summary>
	/// 配置表id
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 等级
	/// grade
	/// </summary>
	public int grade;


    /// <summary>
	/// 星级
	/// star
	/// </summary>
	public int star;


    /// <summary>
	/// 资质
	/// quality
	/// </summary>
	public int quality;


    /// <summary>
	/// 卡牌ID
	/// card_id
	/// </summary>
	public int cardId;
    /// <summary>
    /// Order must match Write exactly, because the stream has no tags to realign by.
    /// </summary>
    public override void Read (ReadData rd)
	{
		id=rd.ReadInt();
		grade=rd.ReadInt();
		star=rd.ReadInt();
		quality=rd.ReadInt();
		cardId=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(id);
		wd.Write(grade);
		wd.Write(star);
		wd.Write(quality);
		wd.Write(cardId);
	}
}

/// <summary>
/// Row of the fair-play deck table. cards and strategos are stored as unparsed strings.
/// </summary>
[System.Serializable]
public class Fair_play_deckData : DataBase{

    /// <summary>
	/// 卡组类型
	/// type
	/// </summary>
	public int type;


    /// <summary>
	/// 卡组卡牌
	/// cards
	/// </summary>
	public string cards;


    /// <summary>
	/// 卡组名将缘分
	/// strategos
	/// </summary>
	public string strategos;


    /// <summary>
	/// 卡组ID
	/// id
	/// </summary>
	public int id;
    /// <summary>
    /// Reads type, cards, strategos and id in this order, the same order that Write emits.
    /// </summary>
    public override void Read (ReadData rd)
	{
		type=rd.ReadInt();
		cards=rd.ReadString();
		strategos=rd.ReadString();
		id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(type);
		wd.Write(cards);
		wd.Write(strategos);
		wd.Write(id);
	}
}

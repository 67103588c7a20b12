/// <summary>
/// Escort battle row linking a battle, a reward and a sweep rule by integer ids.
/// </summary>
[System.Serializable]
public class Escort_battleData : DataBase{

    /// <summary>
	/// ID
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 关卡ID
	/// battle_id
	/// </summary>
	public int battle_id;


    /// <summary>
	/// 奖励ID
	/// output_id
	/// </summary>
	public int output_id;


    /// <summary>
	/// 扫荡规则
	/// rule
	/// </summary>
	public int rule;


    /// <summary>
	/// 棋盘等级
	/// level
	/// </summary>
	public int level;
    /// <summary>
    /// Field order is the binary layout and must stay equal to Write.
    /// </summary>
    public override void Read (ReadData rd)
	{
		id=rd.ReadInt();
		battle_id=rd.ReadInt();
		output_id=rd.ReadInt();
		rule=rd.ReadInt();
		level=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(id);
		wd.Write(battle_id);
		wd.Write(output_id);
		wd.Write(rule);
		wd.Write(level);
	}
}

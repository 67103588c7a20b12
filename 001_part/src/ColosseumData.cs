/// <summary>
/// Colosseum row. output_id and wave_number are strings here, unlike the same-named integer fields
/// in other tables.
/// </summary>
[System.Serializable]
public class ColosseumData : DataBase{

    /// <summary>
	/// BoxBiaoshi
	/// id
	/// </summary>
	public int id;


    /// <summary>
	/// 物品组ID
	/// output_id
	/// </summary>
	public string output_id;


    /// <summary>
	/// 等级
	/// level
	/// </summary>
	public int level;


    /// <summary>
	/// 波次数
	/// wave_number
	/// </summary>
	public string wave_number;


    /// <summary>
	/// 战斗ID
	/// battles
	/// </summary>
	public int battles;


    /// <summary>
	/// 提示ID
	/// tips
	/// </summary>
	public int tips;
    /// <summary>
    /// Order must mirror Write. The int and string reads alternate, so a swap misreads the bytes.
    /// </summary>
    public override void Read (ReadData rd)
	{
		id=rd.ReadInt();
		output_id=rd.ReadString();
		level=rd.ReadInt();
		wave_number=rd.ReadString();
		battles=rd.ReadInt();
		tips=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(id);
		wd.Write(output_id);
		wd.Write(level);
		wd.Write(wave_number);
		wd.Write(battles);
		wd.Write(tips);
	}
}

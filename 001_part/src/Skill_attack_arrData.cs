/// <summary>
/// Holds one record of nine public fields. Read fills them from a ReadData stream and Write emits
/// them to a WriteData stream, both in the same fixed order.
/// </summary>
[System.Serializable]
public class Skill_attack_arrData : DataBase{

	public int target;


	public string troops;


	public int ration_grow;


	public int ration_basis;


	public int sup_type;


	public string condition;


	public string troop_types;


	public int id;


	public int formula;


    /// <summary>
	/// 从字节数据中读取类数据
	/// </summary>
	public override void Read (ReadData rd)
	{
		target=rd.ReadInt();
		troops=rd.ReadString();
		ration_grow=rd.ReadInt();
		ration_basis=rd.ReadInt();
		sup_type=rd.ReadInt();
		condition=rd.ReadString();
		troop_types=rd.ReadString();
		id=rd.ReadInt();
		formula=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		// Write order mirrors Read, from target first to formula last. Reordering only one side
		// would put values into the wrong fields when records are read back.
		wd.Write(target);
		wd.Write(troops);
		wd.Write(ration_grow);
		wd.Write(ration_basis);
		wd.Write(sup_type);
		wd.Write(condition);
		wd.Write(troop_types);
		wd.Write(id);
		wd.Write(formula);
	}
}

/// <summary>
/// Map coordinate row, holding x, y and id.
/// </summary>
[System.Serializable]
public class Bigmap_coordinateData : DataBase{

    /// <summary>
	/// X坐标
	/// x
	/// </summary>
	public int x;


    /// <summary>
	/// Y坐标
	/// y
	/// </summary>
	public int y;


    /// <summary>
	/// ID
	/// id
	/// </summary>
	public int id;
    /// <summary>
    /// Order must equal Write; swapping x and y would still load but transpose positions.
    /// </summary>
    public override void Read (ReadData rd)
	{
		x=rd.ReadInt();
		y=rd.ReadInt();
		id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(x);
		wd.Write(y);
		wd.Write(id);
	}
}

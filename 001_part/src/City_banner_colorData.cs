/// <summary>
/// Banner color row. The stored order is g, r, b, not r, g, b.
/// </summary>
[System.Serializable]
public class City_banner_colorData : DataBase{

    /// <summary>
	/// 颜色G(值域:0-255)
	/// g
	/// </summary>
	public int g;


    /// <summary>
	/// 颜色R(值域:0-255)
	/// r
	/// </summary>
	public int r;


    /// <summary>
	/// 颜色B(值域:0-255)
	/// b
	/// </summary>
	public int b;


    /// <summary>
	/// ID
	/// id
	/// </summary>
	public int id;
    /// <summary>
    /// Reads green first, matching Write. Reordering to r, g, b would swap the color channels.
    /// </summary>
    public override void Read(ReadData rd)
	{
		g=rd.ReadInt();
		r=rd.ReadInt();
		b=rd.ReadInt();
		id=rd.ReadInt();
		
	}

    /// <summary>
	/// 向字节数据中写入类数据
	/// </summary>
	public override void Write (WriteData wd)
	{
		wd.Write(g);
		wd.Write(r);
		wd.Write(b);
		wd.Write(id);
	}
}

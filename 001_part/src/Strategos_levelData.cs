/*
 * Four ints per record, sixteen bytes, with nextgridlevel stored before id; Read and Write keep
 * that order.
 */
using System;

[Serializable]
public class Strategos_levelData : DataBase
{
	public int nextgridlevel;
	public int id;
	public int exp;
	public int grid;

	override public void Read(ReadData rd)
	{
		nextgridlevel = rd.ReadInt();
		id = rd.ReadInt();
		exp = rd.ReadInt();
		grid = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(nextgridlevel);
		wd.Write(id);
		wd.Write(exp);
		wd.Write(grid);
	}
}

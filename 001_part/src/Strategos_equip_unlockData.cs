/*
 * A two-int row, id then level, eight bytes per record.
 */
using System;

[Serializable]
public class Strategos_equip_unlockData : DataBase
{
	public int id;
	public int level;

	override public void Read(ReadData rd)
	{
		id = rd.ReadInt();
		level = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(id);
		wd.Write(level);
	}
}

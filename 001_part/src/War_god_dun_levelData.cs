/*
 * Two ints per record, limitLevel then id, read and written in that order.
 */
using System;

[Serializable]
public class War_god_dun_levelData : DataBase
{
	public int limitLevel;
	public int id;

	override public void Read(ReadData rd)
	{
		limitLevel = rd.ReadInt();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(limitLevel);
		wd.Write(id);
	}
}

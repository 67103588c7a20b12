/*
 * Two ints per record, id then diamond, eight bytes in the stream.
 */
using System;

[Serializable]
public class Vip_levelData : DataBase
{
	public int id;
	public int diamond;

	override public void Read(ReadData rd)
	{
		id = rd.ReadInt();
		diamond = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(id);
		wd.Write(diamond);
	}
}

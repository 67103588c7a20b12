/*
 * Three ints per record, star, outputId and id, twelve bytes in all.
 */
using System;

[Serializable]
public class Tower_starData : DataBase
{
	public int star;
	public int outputId;
	public int id;

	override public void Read(ReadData rd)
	{
		star = rd.ReadInt();
		outputId = rd.ReadInt();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(star);
		wd.Write(outputId);
		wd.Write(id);
	}
}

/*
 * A row whose growth string is stored as read, followed by the star and id ints.
 */
using System;

[Serializable]
public class Strategos_star_growthData : DataBase
{
	public string growth;
	public int star;
	public int id;

	override public void Read(ReadData rd)
	{
		growth = rd.ReadString();
		star = rd.ReadInt();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(growth);
		wd.Write(star);
		wd.Write(id);
	}
}

/*
 * A row of an info string, not localized here, and an id int.
 */
using System;

[Serializable]
public class War_god_logData : DataBase
{
	public string info;
	public int id;

	override public void Read(ReadData rd)
	{
		info = rd.ReadString();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(info);
		wd.Write(id);
	}
}

/*
 * A row of a name, its content and an id, with both strings kept exactly as read.
 */
using System;

[Serializable]
public class LocalizationData : DataBase
{
	public string name;
	public string content;
	public int id;

	override public void Read(ReadData rd)
	{
		name = rd.ReadString();
		content = rd.ReadString();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(name);
		wd.Write(content);
		wd.Write(id);
	}
}

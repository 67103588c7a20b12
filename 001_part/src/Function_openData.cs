/*
 * A row of an id, two plain strings and three ints; info here is stored and returned as read, with
 * no localized lookup.
 */
using System;

[Serializable]
public class Function_openData : DataBase
{
	public int id;
	public string condition;
	public string info;
	public int postType;
	public int type;
	public int index;

	override public void Read(ReadData rd)
	{
		id = rd.ReadInt();
		condition = rd.ReadString();
		info = rd.ReadString();
		postType = rd.ReadInt();
		type = rd.ReadInt();
		index = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(id);
		wd.Write(condition);
		wd.Write(info);
		wd.Write(postType);
		wd.Write(type);
		wd.Write(index);
	}
}

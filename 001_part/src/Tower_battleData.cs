/*
 * Four troop strings and an id, stored as read; the stream order is troop2, id, troop1, troop4,
 * troop3, and Write follows it exactly.
 */
using System;

[Serializable]
public class Tower_battleData : DataBase
{
	public string troop2;
	public int id;
	public string troop1;
	public string troop4;
	public string troop3;

	override public void Read(ReadData rd)
	{
		troop2 = rd.ReadString();
		id = rd.ReadInt();
		troop1 = rd.ReadString();
		troop4 = rd.ReadString();
		troop3 = rd.ReadString();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(troop2);
		wd.Write(id);
		wd.Write(troop1);
		wd.Write(troop4);
		wd.Write(troop3);
	}
}

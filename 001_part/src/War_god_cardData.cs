/*
 * A row of a rankName string, stored as read, followed by the rankId and id ints.
 */
using System;

[Serializable]
public class War_god_cardData : DataBase
{
	public string rankName;
	public int rankId;
	public int id;

	override public void Read(ReadData rd)
	{
		rankName = rd.ReadString();
		rankId = rd.ReadInt();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(rankName);
		wd.Write(rankId);
		wd.Write(id);
	}
}

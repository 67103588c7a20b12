/*
 * An enemies string kept as read, then an id int, in both Read and Write.
 */
using System;

[Serializable]
public class War_god_dungeon_enemyData : DataBase
{
	public string enemies;
	public int id;

	override public void Read(ReadData rd)
	{
		enemies = rd.ReadString();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(enemies);
		wd.Write(id);
	}
}

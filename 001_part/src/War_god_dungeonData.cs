/*
 * A dungeon row of ten ints and three strings, serialized in one shared order. degreeName, name
 * and battleOutputIds are kept as read with no localized lookup, and flag-like values such as
 * isCanSweep are plain ints.
 */
using System;

[Serializable]
public class War_god_dungeonData : DataBase
{
	public int cardId;
	public int isCanSweep;
	public string degreeName;
	public int levelLimit;
	public int id;
	public int degree;
	public int treasureId;
	public int unlockDungeonId;
	public int sweepLevel;
	public int layers;
	public int battleId;
	public string name;
	public string battleOutputIds;

	override public void Read(ReadData rd)
	{
		cardId = rd.ReadInt();
		isCanSweep = rd.ReadInt();
		degreeName = rd.ReadString();
		// levelLimit and the ints after it start where degreeName's zero char ends, so their
		// offsets vary from record to record.
		levelLimit = rd.ReadInt();
		id = rd.ReadInt();
		degree = rd.ReadInt();
		treasureId = rd.ReadInt();
		unlockDungeonId = rd.ReadInt();
		sweepLevel = rd.ReadInt();
		layers = rd.ReadInt();
		battleId = rd.ReadInt();
		name = rd.ReadString();
		battleOutputIds = rd.ReadString();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(cardId);
		wd.Write(isCanSweep);
		wd.Write(degreeName);
		wd.Write(levelLimit);
		wd.Write(id);
		wd.Write(degree);
		wd.Write(treasureId);
		wd.Write(unlockDungeonId);
		wd.Write(sweepLevel);
		wd.Write(layers);
		wd.Write(battleId);
		wd.Write(name);
		wd.Write(battleOutputIds);
	}
}

/*
 * Holds one compose record of ints plus the string probability. Read and Write share one order,
 * which puts loseMax before resolveCount and loseMin.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Law_composeData : DataBase
{
	public int loseMax;
	public int resolveCount;
	public int loseMin;
	public int runeType;
	public int consumeId;
	public string probability;
	public int loseRatio;
	public int level;
	public int id;
	public override void Read(ReadData rd){
		loseMax = rd.ReadInt();
		resolveCount = rd.ReadInt();
		loseMin = rd.ReadInt();
		runeType = rd.ReadInt();
		consumeId = rd.ReadInt();
		probability = rd.ReadString();
		loseRatio = rd.ReadInt();
		level = rd.ReadInt();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(loseMax);
		wd.Write(resolveCount);
		wd.Write(loseMin);
		wd.Write(runeType);
		wd.Write(consumeId);
		wd.Write(probability);
		wd.Write(loseRatio);
		wd.Write(level);
		wd.Write(id);
	}
}

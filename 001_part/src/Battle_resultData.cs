/*
 * Holds one battle result record of five ints, which Read fills and Write saves in the same field
 * order, so the two must always change together.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Battle_resultData : DataBase
{
	public int id;
	public int battleType;
	public int minTime;
	public int maxTime;
	public int star;
	public override void Read(ReadData rd){
		id = rd.ReadInt();
		battleType = rd.ReadInt();
		minTime = rd.ReadInt();
		maxTime = rd.ReadInt();
		star = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(battleType);
		wd.Write(minTime);
		wd.Write(maxTime);
		wd.Write(star);
	}
}

/*
 * Holds count, runeType, level and id as ints. Read and Write use that same order.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Law_rune_hole_openData : DataBase
{
	public int count;
	public int runeType;
	public int level;
	public int id;
	public override void Read(ReadData rd){
		count = rd.ReadInt();
		runeType = rd.ReadInt();
		level = rd.ReadInt();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(count);
		wd.Write(runeType);
		wd.Write(level);
		wd.Write(id);
	}
}

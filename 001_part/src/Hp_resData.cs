/*
 * Holds bar_ph, the res string, grid_hp and id, read and written in that order.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Hp_resData : DataBase
{
	public int bar_ph;
	public string res;
	public int grid_hp;
	public int id;
	public override void Read(ReadData rd){
		bar_ph = rd.ReadInt();
		res = rd.ReadString();
		grid_hp = rd.ReadInt();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(bar_ph);
		wd.Write(res);
		wd.Write(grid_hp);
		wd.Write(id);
	}
}

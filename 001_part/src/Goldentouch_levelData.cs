/*
 * Holds times, vip and id as ints, read and written in that order.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Goldentouch_levelData : DataBase
{
	public int times;
	public int vip;
	public int id;
	public override void Read(ReadData rd){
		times = rd.ReadInt();
		vip = rd.ReadInt();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(times);
		wd.Write(vip);
		wd.Write(id);
	}
}

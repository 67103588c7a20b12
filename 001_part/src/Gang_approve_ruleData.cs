/*
 * Holds floorLevel, the string isAuto and id, and reads and writes them in exactly that order.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Gang_approve_ruleData : DataBase
{
	public int floorLevel;
	public string isAuto;
	public int id;
	public override void Read(ReadData rd){
		floorLevel = rd.ReadInt();
		isAuto = rd.ReadString();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(floorLevel);
		wd.Write(isAuto);
		wd.Write(id);
	}
}

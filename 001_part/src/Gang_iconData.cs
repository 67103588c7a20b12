/*
 * Holds iconId and then id, read and written in that order.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Gang_iconData : DataBase
{
	public int iconId;
	public int id;
	public override void Read(ReadData rd){
		iconId = rd.ReadInt();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(iconId);
		wd.Write(id);
	}
}

/*
 * Holds a desc string and an id, read and written in that order, with no key lookup.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Gang_war_colorData : DataBase
{
	public string desc;
	public int id;
	public override void Read(ReadData rd){
		desc = rd.ReadString();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(desc);
		wd.Write(id);
	}
}

/*
 * Holds two strings, linkPoints and name, followed by id. Both strings are used exactly as read.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Gang_war_pointData : DataBase
{
	public string linkPoints;
	public string name;
	public int id;
	public override void Read(ReadData rd){
		linkPoints = rd.ReadString();
		name = rd.ReadString();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(linkPoints);
		wd.Write(name);
		wd.Write(id);
	}
}

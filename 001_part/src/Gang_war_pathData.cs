/*
 * Holds one path record whose through field is a string and whose other fields are ints. Read and
 * Write keep the same order, with to before from.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Gang_war_pathData : DataBase
{
	public int id;
	public string through;
	public int dis;
	public int speed;
	public int to;
	public int from;
	public override void Read(ReadData rd){
		id = rd.ReadInt();
		through = rd.ReadString();
		dis = rd.ReadInt();
		speed = rd.ReadInt();
		to = rd.ReadInt();
		from = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(through);
		wd.Write(dis);
		wd.Write(speed);
		wd.Write(to);
		wd.Write(from);
	}
}

/*
 * Holds g, r and b and then id, all as ints. Read and Write handle them in that same order, with g
 * before r.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Gang_colorData : DataBase
{
	public int g;
	public int r;
	public int b;
	public int id;
	public override void Read(ReadData rd){
		g = rd.ReadInt();
		r = rd.ReadInt();
		b = rd.ReadInt();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(g);
		wd.Write(r);
		wd.Write(b);
		wd.Write(id);
	}
}

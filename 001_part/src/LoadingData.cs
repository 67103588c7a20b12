/*
 * Holds id, the bg string, type, cardid and infoid, read and written in that order.
 */
using System;
using UnityEngine;

[Serializable]
public partial class LoadingData : DataBase
{
	public int id;
	public string bg;
	public int type;
	public int cardid;
	public int infoid;
	public override void Read(ReadData rd){
		id = rd.ReadInt();
		bg = rd.ReadString();
		type = rd.ReadInt();
		cardid = rd.ReadInt();
		infoid = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(bg);
		wd.Write(type);
		wd.Write(cardid);
		wd.Write(infoid);
	}
}

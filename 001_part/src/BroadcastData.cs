/*
 * Carries one broadcast record whose Read and Write move id, info, scope, type and priority in the
 * same order, so both sides must agree on it.
 */
using System;

[Serializable]
public class BroadcastData : DataBase
{
	public int id;
	public string info;
	public int scope;
	public int type;
	public int priority;
	public override void Read(ReadData rd){
		id = rd.ReadInt();
		info = rd.ReadString();
		scope = rd.ReadInt();
		type = rd.ReadInt();
		priority = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(info);
		wd.Write(scope);
		wd.Write(type);
		wd.Write(priority);
	}
}

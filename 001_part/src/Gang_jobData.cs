/*
 * Holds a job record. Its name is stored as a raw key and resolved through LSTransfer.Get on first
 * read, then cached. Read and Write both use the order candidateOfflineLimit, key, allowOffline,
 * id.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Gang_jobData : DataBase
{
	public int candidateOfflineLimit;
	public string __name;
	private string _name;
	public int allowOffline;
	public int id;
	public string name {
		get{
			if(_name == null){
				_name = LSTransfer.Get(__name);
			}
			return _name;
		}
		set{
			_name = value;
		}
	}
	public override void Read(ReadData rd){
		candidateOfflineLimit = rd.ReadInt();
		__name = rd.ReadString();
		allowOffline = rd.ReadInt();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(candidateOfflineLimit);
		wd.Write(__name);
		wd.Write(allowOffline);
		wd.Write(id);
	}
}

/*
 * Holds a log key and an id. The log property resolves the key through LSTransfer.Get once and
 * caches it, and Write saves the key rather than the resolved text.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Gang_logData : DataBase
{
	public string __log;
	private string _log;
	public int id;
	public string log {
		get{
			if(_log == null){
				_log = LSTransfer.Get(__log);
			}
			return _log;
		}
		set{
			_log = value;
		}
	}
	public override void Read(ReadData rd){
		__log = rd.ReadString();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(__log);
		wd.Write(id);
	}
}

/*
 * Holds a worship record. Its desc is stored as a raw key, resolved through LSTransfer.Get on
 * first read and then cached. Read and Write use the order key, outputId, consumeId, id.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Gang_worshipData : DataBase
{
	public string __desc;
	private string _desc;
	public int outputId;
	public int consumeId;
	public int id;
	public string desc {
		get{
			if(_desc == null){
				_desc = LSTransfer.Get(__desc);
			}
			return _desc;
		}
		set{
			_desc = value;
		}
	}
	public override void Read(ReadData rd){
		__desc = rd.ReadString();
		outputId = rd.ReadInt();
		consumeId = rd.ReadInt();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(__desc);
		wd.Write(outputId);
		wd.Write(consumeId);
		wd.Write(id);
	}
}

/*
 * Holds a reward reason made of a detail key and an id. The detail property resolves the key
 * through LSTransfer.Get once and caches the result, and Read and Write keep the key-then-id
 * order.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Diamond_reward_reasonData : DataBase
{
	public string __detail;
	private string _detail;
	public int id;
	public string detail {
		get{
			if(_detail == null){
				_detail = LSTransfer.Get(__detail);
			}
			return _detail;
		}
		set{
			_detail = value;
		}
	}
	public override void Read(ReadData rd){
		__detail = rd.ReadString();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(__detail);
		wd.Write(id);
	}
}

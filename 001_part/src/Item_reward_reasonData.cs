/*
 * Holds addChat, an info key and an id. The info property resolves the key through LSTransfer.Get
 * once and caches it. Read and Write keep that three-field order.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Item_reward_reasonData : DataBase
{
	public int addChat;
	public string __info;
	private string _info;
	public int id;
	public string info {
		get{
			if(_info == null){
				_info = LSTransfer.Get(__info);
			}
			return _info;
		}
		set{
			_info = value;
		}
	}
	public override void Read(ReadData rd){
		addChat = rd.ReadInt();
		__info = rd.ReadString();
		id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(addChat);
		wd.Write(__info);
		wd.Write(id);
	}
}

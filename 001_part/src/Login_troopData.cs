/*
 * Holds id, card_id, two text keys and country. The name and info properties resolve their keys
 * through LSTransfer.Get when first read and cache them. Read and Write share the same order.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Login_troopData : DataBase
{
	public int id;
	public int card_id;
	public string __name;
	private string _name;
	public string __info;
	private string _info;
	public int country;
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
		id = rd.ReadInt();
		card_id = rd.ReadInt();
		__name = rd.ReadString();
		__info = rd.ReadString();
		country = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(card_id);
		wd.Write(__name);
		wd.Write(__info);
		wd.Write(country);
	}
}

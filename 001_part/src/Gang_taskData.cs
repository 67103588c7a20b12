/*
 * Holds one task record of ints plus two text keys, __des and __name. The des and name properties
 * resolve those keys through LSTransfer.Get on first read and cache the result. __name is the last
 * field in both Read and Write.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Gang_taskData : DataBase
{
	public int weight;
	public int coin;
	public int createType;
	public int diamond;
	public int consumeId;
	public string __des;
	private string _des;
	public int id;
	public int level;
	public int cont;
	public int star;
	public string __name;
	private string _name;
	/// <summary>
	/// Setting des replaces only the cache. Write still saves __des, so the assigned text is not
	/// persisted.
	/// </summary>
	public string des {
		get{
			if(_des == null){
				_des = LSTransfer.Get(__des);
			}
			return _des;
		}
		set{
			_des = value;
		}
	}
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
		weight = rd.ReadInt();
		coin = rd.ReadInt();
		createType = rd.ReadInt();
		diamond = rd.ReadInt();
		consumeId = rd.ReadInt();
		__des = rd.ReadString();
		id = rd.ReadInt();
		level = rd.ReadInt();
		cont = rd.ReadInt();
		star = rd.ReadInt();
		__name = rd.ReadString();
	}
	public override void Write(WriteData wd){
		wd.Write(weight);
		wd.Write(coin);
		wd.Write(createType);
		wd.Write(diamond);
		wd.Write(consumeId);
		wd.Write(__des);
		wd.Write(id);
		wd.Write(level);
		wd.Write(cont);
		wd.Write(star);
		wd.Write(__name);
	}
}

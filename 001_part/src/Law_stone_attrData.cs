/*
 * Holds one stone attribute record. troop_type, energy, attrIds and attributes are plain strings,
 * while __name is a key resolved through LSTransfer.Get by the name property. Read and Write keep
 * the same order, ending with the key.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Law_stone_attrData : DataBase
{
	public int id;
	public int next_level;
	public string troop_type;
	public int level;
	public int isShow;
	public int attrType;
	public string energy;
	public string attrIds;
	public string attributes;
	public int runeType;
	public string __name;
	private string _name;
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
	/// <summary>
	/// Four strings and the key are interleaved with the ints, so any new field needs matching
	/// positions here and in Write.
	/// </summary>
	public override void Read(ReadData rd){
		id = rd.ReadInt();
		next_level = rd.ReadInt();
		troop_type = rd.ReadString();
		level = rd.ReadInt();
		isShow = rd.ReadInt();
		attrType = rd.ReadInt();
		energy = rd.ReadString();
		attrIds = rd.ReadString();
		attributes = rd.ReadString();
		runeType = rd.ReadInt();
		__name = rd.ReadString();
	}
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(next_level);
		wd.Write(troop_type);
		wd.Write(level);
		wd.Write(isShow);
		wd.Write(attrType);
		wd.Write(energy);
		wd.Write(attrIds);
		wd.Write(attributes);
		wd.Write(runeType);
		wd.Write(__name);
	}
}

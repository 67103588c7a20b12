/*
 * Holds one equipment record of sixteen fields: ints, growth and attribute strings, and a name
 * key. The name property turns __name into text through LSTransfer.Get when first read. Read and
 * Write use a single shared field order.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Item_equipData : DataBase
{
	public int limit_strategos_level;
	public int next_level_id;
	public string attack_growth;
	public int base_model_id;
	public int suit;
	public int exp;
	public int quality;
	public int upgrade_exp;
	public int id;
	public string attributes;
	public int level;
	public int cost;
	public int type;
	public string defense_growth;
	public string __name;
	private string _name;
	public string output;
	/// <summary>
	/// Resolved lazily, so Read itself never calls LSTransfer. The first lookup happens on the
	/// first access to name.
	/// </summary>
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
	/// Strings sit at fixed positions between the ints, so the reader must call ReadString at
	/// exactly those positions to stay aligned with Write.
	/// </summary>
	public override void Read(ReadData rd){
		limit_strategos_level = rd.ReadInt();
		next_level_id = rd.ReadInt();
		attack_growth = rd.ReadString();
		base_model_id = rd.ReadInt();
		suit = rd.ReadInt();
		exp = rd.ReadInt();
		quality = rd.ReadInt();
		upgrade_exp = rd.ReadInt();
		id = rd.ReadInt();
		attributes = rd.ReadString();
		level = rd.ReadInt();
		cost = rd.ReadInt();
		type = rd.ReadInt();
		defense_growth = rd.ReadString();
		__name = rd.ReadString();
		output = rd.ReadString();
	}
	public override void Write(WriteData wd){
		wd.Write(limit_strategos_level);
		wd.Write(next_level_id);
		wd.Write(attack_growth);
		wd.Write(base_model_id);
		wd.Write(suit);
		wd.Write(exp);
		wd.Write(quality);
		wd.Write(upgrade_exp);
		wd.Write(id);
		wd.Write(attributes);
		wd.Write(level);
		wd.Write(cost);
		wd.Write(type);
		wd.Write(defense_growth);
		wd.Write(__name);
		wd.Write(output);
	}
}

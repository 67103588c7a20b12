/*
 * A row of fifteen stored fields, nine ints and six strings, read and written in one shared order;
 * two of the strings, __info and __name, are raw keys that the info and name properties turn into
 * localized text through LSTransfer on first read and then cache.
 */
using System;

[Serializable]
public class StrategosData : DataBase
{
	public string __info;
	private string _info;
	public int model;
	public int icon;
	public int consume_id;
	public int audio;
	public string attack_growth;
	public int country;
	public string active_skills;
	public int manage;
	public int active_pos_numb;
	public int id;
	public string __name;
	private string _name;
	public string attributes;
	public string defense_growth;
	public int open_active_pos_numb;

	override public void Read(ReadData rd)
	{
		__info = rd.ReadString();
		model = rd.ReadInt();
		icon = rd.ReadInt();
		consume_id = rd.ReadInt();
		audio = rd.ReadInt();
		attack_growth = rd.ReadString();
		country = rd.ReadInt();
		active_skills = rd.ReadString();
		manage = rd.ReadInt();
		active_pos_numb = rd.ReadInt();
		id = rd.ReadInt();
		__name = rd.ReadString();
		attributes = rd.ReadString();
		defense_growth = rd.ReadString();
		open_active_pos_numb = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		// Write emits the raw keys rather than cached or assigned text, so a round trip keeps the
		// keys.
		wd.Write(__info);
		wd.Write(model);
		wd.Write(icon);
		wd.Write(consume_id);
		wd.Write(audio);
		wd.Write(attack_growth);
		wd.Write(country);
		wd.Write(active_skills);
		wd.Write(manage);
		wd.Write(active_pos_numb);
		wd.Write(id);
		wd.Write(__name);
		wd.Write(attributes);
		wd.Write(defense_growth);
		wd.Write(open_active_pos_numb);
	}

	public string info
	{
		get
		{
			// The cache is null until the first read; a lookup that returns null is repeated on
			// the next read, and setting null brings the lookup back.
			if (_info == null)
			{
				_info = LSTransfer.Get(__info);
			}
			return _info;
		}
		set { _info = value; }
	}

	public string name
	{
		get
		{
			if (_name == null)
			{
				_name = LSTransfer.Get(__name);
			}
			return _name;
		}
		set { _name = value; }
	}

}

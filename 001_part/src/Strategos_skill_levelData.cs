/*
 * A skill-level row of eighteen stored fields, fifteen ints and three raw text keys, serialized in
 * a single fixed order. The tips, info and name properties each resolve their own key through
 * LSTransfer on first read and cache the text in a private field, so each lookup happens
 * separately and only when that property is read.
 */
using System;

[Serializable]
public class Strategos_skill_levelData : DataBase
{
	public int id;
	public string __tips;
	private string _tips;
	public int base_add_id;
	public int need_gold;
	public string __info;
	private string _info;
	public int level;
	public int type;
	public int is_passivity;
	public int skill_type;
	public int skill_id;
	public int next_level;
	public int quality;
	public int cd_time;
	public int need_strategos_star;
	public string __name;
	private string _name;
	public int ai_pos_type;
	public int base_skill_id;
	public int consume;

	override public void Read(ReadData rd)
	{
		// Each ReadString consumes bytes up to and including its zero char, so the ints after it
		// start at whatever offset the text ends on.
		id = rd.ReadInt();
		__tips = rd.ReadString();
		base_add_id = rd.ReadInt();
		need_gold = rd.ReadInt();
		__info = rd.ReadString();
		level = rd.ReadInt();
		type = rd.ReadInt();
		is_passivity = rd.ReadInt();
		skill_type = rd.ReadInt();
		skill_id = rd.ReadInt();
		next_level = rd.ReadInt();
		quality = rd.ReadInt();
		cd_time = rd.ReadInt();
		need_strategos_star = rd.ReadInt();
		__name = rd.ReadString();
		ai_pos_type = rd.ReadInt();
		base_skill_id = rd.ReadInt();
		consume = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(id);
		// The raw keys are written, not resolved or assigned text.
		wd.Write(__tips);
		wd.Write(base_add_id);
		wd.Write(need_gold);
		wd.Write(__info);
		wd.Write(level);
		wd.Write(type);
		wd.Write(is_passivity);
		wd.Write(skill_type);
		wd.Write(skill_id);
		wd.Write(next_level);
		wd.Write(quality);
		wd.Write(cd_time);
		wd.Write(need_strategos_star);
		wd.Write(__name);
		wd.Write(ai_pos_type);
		wd.Write(base_skill_id);
		wd.Write(consume);
	}

	public string tips
	{
		get
		{
			if (_tips == null)
			{
				_tips = LSTransfer.Get(__tips);
			}
			return _tips;
		}
		set { _tips = value; }
	}

	public string info
	{
		get
		{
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

/*
 * A troop row of nineteen stored fields, fourteen ints and five strings, read and written in the
 * same order. skill_id and card_id are strings here, and __name is a raw key that name resolves
 * through LSTransfer on first read.
 */
using System;

[Serializable]
public class TroopData : DataBase
{
	public int id;
	public int bossIcon;
	public int troop_attack_type;
	public string effects;
	public string skill_code;
	public int food;
	public int model_id;
	public string skill_id;
	public int troop_type;
	public int radius;
	public int broken;
	public string __name;
	private string _name;
	public int rotation;
	public string card_id;
	public int special;
	public int star;
	public int ai;
	public int attack_delay;
	public int isBoss;

	override public void Read(ReadData rd)
	{
		id = rd.ReadInt();
		bossIcon = rd.ReadInt();
		troop_attack_type = rd.ReadInt();
		// Each string read moves the cursor by the text's length plus two bytes, so reading any
		// field as the wrong type shifts every value after it.
		effects = rd.ReadString();
		skill_code = rd.ReadString();
		food = rd.ReadInt();
		model_id = rd.ReadInt();
		skill_id = rd.ReadString();
		troop_type = rd.ReadInt();
		radius = rd.ReadInt();
		broken = rd.ReadInt();
		__name = rd.ReadString();
		rotation = rd.ReadInt();
		card_id = rd.ReadString();
		special = rd.ReadInt();
		star = rd.ReadInt();
		ai = rd.ReadInt();
		attack_delay = rd.ReadInt();
		isBoss = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(id);
		wd.Write(bossIcon);
		wd.Write(troop_attack_type);
		wd.Write(effects);
		wd.Write(skill_code);
		wd.Write(food);
		wd.Write(model_id);
		wd.Write(skill_id);
		wd.Write(troop_type);
		wd.Write(radius);
		wd.Write(broken);
		wd.Write(__name);
		wd.Write(rotation);
		wd.Write(card_id);
		wd.Write(special);
		wd.Write(star);
		wd.Write(ai);
		wd.Write(attack_delay);
		wd.Write(isBoss);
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

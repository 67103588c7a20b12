/*
 * A row of seven strings and two ints; the delay and speed values are kept as text, so any parsing
 * into numbers is left to the caller.
 */
using System;

[Serializable]
public class ModulesData : DataBase
{
	public string basic_attack;
	public int skill_id;
	public string af_delay;
	public string fly_speed;
	public string sf_delay;
	public string af_hit_delay;
	public string sf_hit_delay;
	public int id;
	public string basic_skill;

	override public void Read(ReadData rd)
	{
		// This field order is the byte layout, and Write repeats it so that a written row reads
		// back unchanged.
		basic_attack = rd.ReadString();
		skill_id = rd.ReadInt();
		af_delay = rd.ReadString();
		fly_speed = rd.ReadString();
		sf_delay = rd.ReadString();
		af_hit_delay = rd.ReadString();
		sf_hit_delay = rd.ReadString();
		id = rd.ReadInt();
		basic_skill = rd.ReadString();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(basic_attack);
		wd.Write(skill_id);
		wd.Write(af_delay);
		wd.Write(fly_speed);
		wd.Write(sf_delay);
		wd.Write(af_hit_delay);
		wd.Write(sf_hit_delay);
		wd.Write(id);
		wd.Write(basic_skill);
	}
}

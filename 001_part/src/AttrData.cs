/*
 * One record of eight fields that Read fills and Write emits in the same order, ints as four bytes
 * and strings as zero-ended text.
 */
using System;

[Serializable]
public class AttrData : DataBase
{
	public int model_id;
	public int star;
	public int vi;
	public string attributes;
	public int wd;
	public string effects;
	public int special;
	public int id;

	override public void Read(ReadData rd)
	{
		model_id = rd.ReadInt();
		star = rd.ReadInt();
		vi = rd.ReadInt();
		attributes = rd.ReadString();
		wd = rd.ReadInt();
		effects = rd.ReadString();
		special = rd.ReadInt();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(model_id);
		wd.Write(star);
		wd.Write(vi);
		wd.Write(attributes);
		// The this. prefix selects the field, since the WriteData parameter has the same name.
		wd.Write(this.wd);
		wd.Write(effects);
		wd.Write(special);
		wd.Write(id);
	}
}

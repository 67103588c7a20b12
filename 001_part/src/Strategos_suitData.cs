/*
 * A suit row of four ints, a plain attributes string and a raw info key; info fetches the
 * localized text through LSTransfer on first read.
 */
using System;

[Serializable]
public class Strategos_suitData : DataBase
{
	public int id;
	public string attributes;
	public int skills;
	public int suit_num;
	public string __info;
	private string _info;
	public int suit_id;

	override public void Read(ReadData rd)
	{
		id = rd.ReadInt();
		attributes = rd.ReadString();
		skills = rd.ReadInt();
		suit_num = rd.ReadInt();
		__info = rd.ReadString();
		suit_id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(id);
		wd.Write(attributes);
		wd.Write(skills);
		wd.Write(suit_num);
		// Write keeps the key, so text set on info is not serialized.
		wd.Write(__info);
		wd.Write(suit_id);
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

}

/*
 * A row of an id, a raw name key and three ints; name looks the key up through LSTransfer once and
 * returns the cached text after that, until it is set.
 */
using System;

[Serializable]
public class Strategos_skillData : DataBase
{
	public int id;
	public string __name;
	private string _name;
	public int type;
	public int quality;
	public int iconid;

	override public void Read(ReadData rd)
	{
		id = rd.ReadInt();
		__name = rd.ReadString();
		type = rd.ReadInt();
		quality = rd.ReadInt();
		iconid = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(id);
		wd.Write(__name);
		wd.Write(type);
		wd.Write(quality);
		wd.Write(iconid);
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

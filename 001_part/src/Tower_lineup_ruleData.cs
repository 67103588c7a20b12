/*
 * A rule row of two condition strings kept as read, a raw description key and an id; desc looks
 * the key up through LSTransfer on first read and caches it.
 */
using System;

[Serializable]
public class Tower_lineup_ruleData : DataBase
{
	public string troopCondition;
	public string costCondition;
	public string __desc;
	private string _desc;
	public int id;

	override public void Read(ReadData rd)
	{
		troopCondition = rd.ReadString();
		costCondition = rd.ReadString();
		__desc = rd.ReadString();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(troopCondition);
		wd.Write(costCondition);
		wd.Write(__desc);
		wd.Write(id);
	}

	public string desc
	{
		get
		{
			if (_desc == null)
			{
				_desc = LSTransfer.Get(__desc);
			}
			return _desc;
		}
		set { _desc = value; }
	}

}

/*
 * A row of two ints and three strings serialized in one fixed order; two strings are raw keys
 * whose localized text comes from LSTransfer on first read of treasure_openTips or treasure_name
 * and is then cached.
 */
using System;

[Serializable]
public class Common_treasureData : DataBase
{
	public int id;
	public int output_id;
	public string __treasure_openTips;
	private string _treasure_openTips;
	public string __treasure_name;
	private string _treasure_name;
	public string treasure_warn;

	override public void Read(ReadData rd)
	{
		id = rd.ReadInt();
		output_id = rd.ReadInt();
		__treasure_openTips = rd.ReadString();
		__treasure_name = rd.ReadString();
		treasure_warn = rd.ReadString();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(id);
		wd.Write(output_id);
		// Write saves the raw key, not any text assigned through the setter.
		wd.Write(__treasure_openTips);
		wd.Write(__treasure_name);
		wd.Write(treasure_warn);
	}

	public string treasure_openTips
	{
		get
		{
			if (_treasure_openTips == null)
			{
				_treasure_openTips = LSTransfer.Get(__treasure_openTips);
			}
			return _treasure_openTips;
		}
		set { _treasure_openTips = value; }
	}

	public string treasure_name
	{
		get
		{
			if (_treasure_name == null)
			{
				_treasure_name = LSTransfer.Get(__treasure_name);
			}
			return _treasure_name;
		}
		set { _treasure_name = value; }
	}

}

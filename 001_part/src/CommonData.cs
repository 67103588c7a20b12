/*
 * Holds a raw text key and an id; val turns the key into localized text through LSTransfer on
 * first read and caches it.
 */
using System;

[Serializable]
public class CommonData : DataBase
{
	public string __val;
	private string _val;
	public int id;


	override public void Read(ReadData rd)
	{
		__val = rd.ReadString();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(__val);
		wd.Write(id);
	}

	public string val
	{
		get
		{
			if (_val == null)
			{
				_val = LSTransfer.Get(__val);
			}
			return _val;
		}
		set { _val = value; }
	}

}

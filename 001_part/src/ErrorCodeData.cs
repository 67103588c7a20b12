/*
 * Holds an id and a raw tip key; tip asks LSTransfer for the localized text on first read and
 * reuses it after that.
 */
using System;

[Serializable]
public class ErrorCodeData : DataBase
{
	public string __tip;
	private string _tip;
	public int id;

	override public void Read(ReadData rd)
	{
		__tip = rd.ReadString();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(__tip);
		wd.Write(id);
	}

	public string tip
	{
		get
		{
			if (_tip == null)
			{
				_tip = LSTransfer.Get(__tip);
			}
			return _tip;
		}
		set { _tip = value; }
	}

}

/*
 * A buff row of three ints, an attributes string and a raw name key; name resolves the key through
 * LSTransfer once and then keeps the cached text.
 */
using System;

[Serializable]
public class Tower_buffData : DataBase
{
	public int id;
	public int attrType;
	public string attributes;
	public string __name;
	private string _name;
	public int icon;

	override public void Read(ReadData rd)
	{
		id = rd.ReadInt();
		attrType = rd.ReadInt();
		attributes = rd.ReadString();
		__name = rd.ReadString();
		icon = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(id);
		wd.Write(attrType);
		wd.Write(attributes);
		wd.Write(__name);
		wd.Write(icon);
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

/*
 * A level row in which outputId is a string, unlike the int outputId of the other tower rows; name
 * is the raw __name key, resolved lazily through LSTransfer and cached.
 */
using System;

[Serializable]
public class Tower_levelData : DataBase
{
	public string rulePool;
	public int id;
	public string outputId;
	public string __name;
	private string _name;
	public int type;

	override public void Read(ReadData rd)
	{
		rulePool = rd.ReadString();
		id = rd.ReadInt();
		outputId = rd.ReadString();
		__name = rd.ReadString();
		type = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(rulePool);
		wd.Write(id);
		wd.Write(outputId);
		wd.Write(__name);
		wd.Write(type);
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

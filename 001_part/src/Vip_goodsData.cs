/*
 * A row of an id, an outputId and a raw info key; info resolves the key through LSTransfer on
 * first read and keeps the result.
 */
using System;

[Serializable]
public class Vip_goodsData : DataBase
{
	public int id;
	public int outputId;
	public string __info;
	private string _info;

	override public void Read(ReadData rd)
	{
		id = rd.ReadInt();
		outputId = rd.ReadInt();
		__info = rd.ReadString();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(id);
		wd.Write(outputId);
		wd.Write(__info);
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

/*
 * A row of eight ints and one raw info key, kept in one field order for Read and Write.
 */
using System;

[Serializable]
public class Strategos_starData : DataBase
{
	public int star;
	public string __info;
	private string _info;
	public int active_pos_numb;
	public int need_strategos_star;
	public int need_strategos_numb;
	public int embattle_max_numb;
	public int consume_id;
	public int strategos_id;
	public int id;

	override public void Read(ReadData rd)
	{
		star = rd.ReadInt();
		__info = rd.ReadString();
		active_pos_numb = rd.ReadInt();
		need_strategos_star = rd.ReadInt();
		need_strategos_numb = rd.ReadInt();
		embattle_max_numb = rd.ReadInt();
		consume_id = rd.ReadInt();
		strategos_id = rd.ReadInt();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(star);
		wd.Write(__info);
		wd.Write(active_pos_numb);
		wd.Write(need_strategos_star);
		wd.Write(need_strategos_numb);
		wd.Write(embattle_max_numb);
		wd.Write(consume_id);
		wd.Write(strategos_id);
		wd.Write(id);
	}

	public string info
	{
		get
		{
			if (_info == null)
			{
				// The localized text is fetched once, while _info is still null, and then reused;
				// assigning a value replaces it without touching __info, which is what Write
				// saves.
				_info = LSTransfer.Get(__info);
			}
			return _info;
		}
		set { _info = value; }
	}

}

/*
 * A row of six ints and two strings, read and written in one shared field order; info resolves the
 * raw __info key to localized text lazily and keeps the result.
 */
using System;

[Serializable]
public class ConsumeData : DataBase
{
	public int consume_debris;
	public int consume_diamond;
	public string __info;
	private string _info;
	public int consume_gold;
	public int id;
	public int fair_play_score;
	public string consume_item;
	public int consume_cardsoul;

	override public void Read(ReadData rd)
	{
		consume_debris = rd.ReadInt();
		consume_diamond = rd.ReadInt();
		// Read and Write must list fields in the same order, because the stream has no field names
		// or lengths; swapping two fields shifts every later value.
		__info = rd.ReadString();
		consume_gold = rd.ReadInt();
		id = rd.ReadInt();
		fair_play_score = rd.ReadInt();
		consume_item = rd.ReadString();
		consume_cardsoul = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(consume_debris);
		wd.Write(consume_diamond);
		wd.Write(__info);
		wd.Write(consume_gold);
		wd.Write(id);
		wd.Write(fair_play_score);
		wd.Write(consume_item);
		wd.Write(consume_cardsoul);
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

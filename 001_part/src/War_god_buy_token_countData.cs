/*
 * Two ints, count then id, eight bytes per record, read and written in that order.
 */
using System;

[Serializable]
public class War_god_buy_token_countData : DataBase
{
	public int count;
	public int id;

	override public void Read(ReadData rd)
	{
		count = rd.ReadInt();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(count);
		wd.Write(id);
	}
}

/*
 * Two ints per record, count before id, so id sits at byte offset four.
 */
using System;

[Serializable]
public class War_god_buy_dun_count_limitData : DataBase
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

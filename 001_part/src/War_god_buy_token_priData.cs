/*
 * Two ints per record, diamond first and id second, eight bytes in all.
 */
using System;

[Serializable]
public class War_god_buy_token_priData : DataBase
{
	public int diamond;
	public int id;

	override public void Read(ReadData rd)
	{
		diamond = rd.ReadInt();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(diamond);
		wd.Write(id);
	}
}

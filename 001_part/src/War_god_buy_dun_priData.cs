/*
 * Four ints per record, sixteen bytes, stored in the order count, layers, diamond, id by both Read
 * and Write.
 */
using System;

[Serializable]
public class War_god_buy_dun_priData : DataBase
{
	public int count;
	public int layers;
	public int diamond;
	public int id;

	override public void Read(ReadData rd)
	{
		count = rd.ReadInt();
		layers = rd.ReadInt();
		diamond = rd.ReadInt();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(count);
		wd.Write(layers);
		wd.Write(diamond);
		wd.Write(id);
	}
}

/*
 * Three ints per record in the order consume_id, times, id, twelve bytes in all.
 */
using System;

[Serializable]
public class Vip_shop_refreshData : DataBase
{
	public int consume_id;
	public int times;
	public int id;

	override public void Read(ReadData rd)
	{
		consume_id = rd.ReadInt();
		times = rd.ReadInt();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(consume_id);
		wd.Write(times);
		wd.Write(id);
	}
}

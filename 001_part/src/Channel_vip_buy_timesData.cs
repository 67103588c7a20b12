/*
 * Stores an id and a times count, both ints, read and written in that order.
 */
using System;

[Serializable]
public class Channel_vip_buy_timesData : DataBase
{
	public int id;
	public int times;
	public override void Read(ReadData rd){
		id = rd.ReadInt();
		times = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(times);
	}
}

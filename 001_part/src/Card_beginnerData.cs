/*
 * Pairs an id with a consume_id, read and written in that order.
 */
using System;

[Serializable]
public class Card_beginnerData : DataBase
{
	public int id;
	public int consume_id;
	public override void Read(ReadData rd){
		id = rd.ReadInt();
		consume_id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(consume_id);
	}
}

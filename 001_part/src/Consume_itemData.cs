/*
 * A three-int row, twelve bytes in the stream, read and written in the order item_model_id,
 * number, id.
 */
using System;

[Serializable]
public class Consume_itemData : DataBase
{
	public int item_model_id;
	public int number;
	public int id;

	override public void Read(ReadData rd)
	{
		item_model_id = rd.ReadInt();
		number = rd.ReadInt();
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(item_model_id);
		wd.Write(number);
		wd.Write(id);
	}
}

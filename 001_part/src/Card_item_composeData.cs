using System;

[Serializable]
public class Card_item_composeData : DataBase
{
	public int consume_id;
	public override void Read(ReadData rd){
		consume_id = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(consume_id);
	}
}

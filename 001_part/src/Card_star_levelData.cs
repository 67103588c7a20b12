using System;

/// <summary>
/// One star level of a card (card_star_level): the card it belongs to and the star.
/// </summary>
[Serializable]
public class Card_star_levelData : DataBase
{
	public int id;
	public int cardId;
	public int star;
	public override void Read(ReadData rd){
		id = rd.ReadInt();
		cardId = rd.ReadInt();
		star = rd.ReadInt();
	}
	public override void Write(WriteData wd){
		wd.Write(id);
		wd.Write(cardId);
		wd.Write(star);
	}
}

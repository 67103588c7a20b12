/*
 * A shop row of six ints, twenty-four bytes per record, read and written in the order id,
 * outputId, buyCount, price, playerLevel, towerLevel.
 */
using System;

[Serializable]
public class Tower_shopData : DataBase
{
	public int id;
	public int outputId;
	public int buyCount;
	public int price;
	public int playerLevel;
	public int towerLevel;

	override public void Read(ReadData rd)
	{
		id = rd.ReadInt();
		outputId = rd.ReadInt();
		buyCount = rd.ReadInt();
		price = rd.ReadInt();
		playerLevel = rd.ReadInt();
		towerLevel = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(id);
		wd.Write(outputId);
		wd.Write(buyCount);
		wd.Write(price);
		wd.Write(playerLevel);
		wd.Write(towerLevel);
	}
}

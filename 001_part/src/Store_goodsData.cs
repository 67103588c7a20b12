/*
 * A row of nine ints, thirty-six bytes per record, with no strings; Read and Write walk the fields
 * in the same order.
 */
using System;

[Serializable]
public class Store_goodsData : DataBase
{
	public int consumeId;
	public int limitLevel;
	public int outputId;
	public int storeType;
	public int goodsType;
	public int maxRankId;
	public int weight;
	public int limitVipLv;
	public int id;

	override public void Read(ReadData rd)
	{
		consumeId = rd.ReadInt();
		limitLevel = rd.ReadInt();
		outputId = rd.ReadInt();
		storeType = rd.ReadInt();
		goodsType = rd.ReadInt();
		maxRankId = rd.ReadInt();
		weight = rd.ReadInt();
		limitVipLv = rd.ReadInt();
		// Here id comes last in the stream, not first.
		id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(consumeId);
		wd.Write(limitLevel);
		wd.Write(outputId);
		wd.Write(storeType);
		wd.Write(goodsType);
		wd.Write(maxRankId);
		wd.Write(weight);
		wd.Write(limitVipLv);
		wd.Write(id);
	}
}

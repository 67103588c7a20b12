/*
 * A shop row of seven ints, twenty-eight bytes, with id fourth in the stream; Read and Write keep
 * the order rule_id, weight, max_rank_id, id, output_id, limit_level, consume_id.
 */
using System;

[Serializable]
public class Vip_shopData : DataBase
{
	public int rule_id;
	public int weight;
	public int max_rank_id;
	public int id;
	public int output_id;
	public int limit_level;
	public int consume_id;

	override public void Read(ReadData rd)
	{
		rule_id = rd.ReadInt();
		weight = rd.ReadInt();
		max_rank_id = rd.ReadInt();
		id = rd.ReadInt();
		output_id = rd.ReadInt();
		limit_level = rd.ReadInt();
		consume_id = rd.ReadInt();
	}

	override public void Write(WriteData wd)
	{
		wd.Write(rule_id);
		wd.Write(weight);
		wd.Write(max_rank_id);
		wd.Write(id);
		wd.Write(output_id);
		wd.Write(limit_level);
		wd.Write(consume_id);
	}
}

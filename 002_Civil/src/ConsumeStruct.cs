using System.Collections.Generic;

/// <summary>
/// A consume table row as the callers read it: gold and diamond costs and the ids of its consume_item
/// rows.
/// </summary>
public class ConsumeStruct
{
	public int consume_gold;
	public int consume_diamond;
	public List<int> consume_items = new List<int>();
}

/// <summary>
/// A consume_item row: the item model and how many of it are spent.
/// </summary>
public class ConsumeItemStruct
{
	public int item_model_id;
	public int number;
}

using System.Collections.Generic;

/// <summary>
/// The consume tables (GlobalData.ConsumeDataMng): "consume" rows as ConsumeStruct (consume_item holds
/// comma-separated consume_item ids) and "consume_item" rows as ConsumeItemStruct; null for an unknown id.
/// </summary>
public class ConsumeDataManager
{
	public ConsumeStruct GetConsumeById(int id)
	{
		ConsumeData data = DATA.GetItemInFileById("consume", id) as ConsumeData;
		if (data == null)
		{
			return null;
		}
		ConsumeStruct vo = new ConsumeStruct();
		vo.consume_gold = data.consume_gold;
		vo.consume_diamond = data.consume_diamond;
		foreach (string s in (data.consume_item ?? "").Split(','))
		{
			int itemId;
			if (int.TryParse(s, out itemId))
			{
				vo.consume_items.Add(itemId);
			}
		}
		return vo;
	}

	public ConsumeItemStruct GetConsumeItemById(int id)
	{
		Consume_itemData data = DATA.GetItemInFileById("consume_item", id) as Consume_itemData;
		if (data == null)
		{
			return null;
		}
		ConsumeItemStruct vo = new ConsumeItemStruct();
		vo.item_model_id = data.item_model_id;
		vo.number = data.number;
		return vo;
	}
}

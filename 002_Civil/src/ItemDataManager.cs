using System.Collections.Generic;

/// <summary>
/// The items in the player's bag (GlobalData.ItemDataMng), and items of the "item" table by model id.
/// </summary>
public partial class ItemDataManager
{
	public readonly List<ItemVo> items = new List<ItemVo>();

	/// <summary>
	/// A new ItemVo of the table row modelId (not one of the bag's).
	/// </summary>
	public ItemVo GetItemData(int modelId)
	{
		return new ItemVo(modelId);
	}

	public int GetItemNumByModelId(int modelId)
	{
		int num = 0;
		foreach (ItemVo item in items)
		{
			if (item.itemModelId == modelId) num += item.numb;
		}
		return num;
	}

	/// <summary>
	/// Whether a bag tab of this kind shows its red dot: the bag holds an item of the tab's type whose row
	/// asks for a tip (use_tips).
	/// </summary>
	public bool GetItemTip(ItemBelongType type)
	{
		return items.Exists(i => i.type == (int)type && i.use_tips != 0);
	}

	/// <summary>
	/// The bag's items of a type; -1 gives them all.
	/// </summary>
	public List<ItemVo> GetItems(int type)
	{
		return items.FindAll(i => type == -1 || i.type == type);
	}

	/// <summary>
	/// An output item as an ItemVo of its model with its count.
	/// </summary>
	public ItemVo SetItemVo(listOutputItem output)
	{
		ItemVo item = GetItemData(output.itemModelId);
		item.numb = output.numb;
		return item;
	}

	/// <summary>
	/// The item as its equipment description reads it (ItemVo.GetStrDate).
	/// </summary>
	public ItemVo GetItemEquitById(int modelId)
	{
		return GetItemData(modelId);
	}
}

using Civil.Data.Card;

/// <summary>
/// An item: its row of the "item" table and, for an item in the bag, its id, count and slot.
/// </summary>
public class ItemVo
{
	public long itemId;
	public int itemModelId;
	public int numb;
	public int pos;
	public string name;
	public string info;
	public string equipDesc = string.Empty;
	public int icon;
	public int atlasType;
	public int quality;
	public int type;
	public int money_type;
	public int sell_price;
	public bool sell;
	public bool use;
	public int use_limit_level;
	public int use_tips;
	public int use_effect_type;
	public int use_effect_num;

	public ItemVo(int modelId)
	{
		ItemData data = (ItemData)DATA.GetItemInFileById("item", modelId);
		itemModelId = modelId;
		name = data.name;
		info = data.info;
		icon = data.icon;
		atlasType = data.altasType;
		quality = data.quality;
		type = data.type;
		money_type = data.money_type;
		sell_price = data.sell_price;
		sell = IsSet(data.sell);
		use = IsSet(data.use);
		use_limit_level = data.use_limit_level;
		use_tips = data.use_tips;
	}

	// The table's sell and use columns are texts; empty or "0" means no.
	static bool IsSet(string value)
	{
		return !string.IsNullOrEmpty(value) && value != "0";
	}

	/// <summary>
	/// "name x count", as a reward summary lists it.
	/// </summary>
	public string GetShortDescription()
	{
		return name + "x" + numb;
	}

	/// <summary>
	/// The equipment's attribute text; no card changes it here.
	/// </summary>
	public string GetStrDate(CardVO card)
	{
		return equipDesc;
	}
}

/// <summary>
/// The bag's messages to its screens: a sale or use went through, items were added or changed.
/// </summary>
public enum BagEvent
{
	SELL_ITEM_SUCCESSED,
	USE_ITEM_SUCCESSED,
	Sell_ITEM_SUCCESSED,
	UPDATE_ITEM,
	UPDATE_ITEM_COUNT,
	ITEM_ADD,
	ADD_ITEM,
}

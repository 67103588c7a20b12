/// <summary>
/// The kinds of items whose bag tab shows a red dot, each the item type (ItemType) that its tab lists: the
/// consumables tab (goTip2), the compound materials tab (goTip4) and the equipment tab (goTip5).
/// </summary>
public enum ItemBelongType
{
	material = ItemType.consumables,
	compound = ItemType.material,
	stone_equipment = ItemType.equip,
}

/// <summary>The kinds of items whose bag tab shows a red dot.</summary>
public enum ItemBelongType
{
	material,
	compound,
	stone_equipment,
}

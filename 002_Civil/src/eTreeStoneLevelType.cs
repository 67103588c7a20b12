/// <summary>Item kinds that the mail goods tell apart by icon: the formation stones (item type 13).</summary>
public enum eTreeStoneLevelType
{
	tree_matrix_stone = ItemType.matrixstone,
}

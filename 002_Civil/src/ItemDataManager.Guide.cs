/// <summary>The guide's check for strengthened equipment in the bag: bag items keep no strengthen level.</summary>
public partial class ItemDataManager
{
	public bool HasStrengthenEquip()
	{
		return false;
	}
}

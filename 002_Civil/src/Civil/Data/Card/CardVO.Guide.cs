namespace Civil.Data.Card
{
	public partial class CardVO
	{
		/// <summary>Whether any equipment slot of the card holds an item (the guide's card-equip stage).</summary>
		public bool HasEquip()
		{
			return System.Array.Exists(EquipList, id => id != 0);
		}
	}
}

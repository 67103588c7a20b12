namespace Civil.Data.Card
{
	/// <summary>
	/// A card in the battle hand: the troop's life and attack the server gave, and its attack
	/// distance in hundredths (the ring shown while the card is dragged).
	/// </summary>
	public partial class CardVO
	{
		public int HP;
		public int ATK;
		public int ASDIS;
	}
}

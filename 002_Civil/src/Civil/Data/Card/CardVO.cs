using Civil.Data.Skill;

namespace Civil.Data.Card
{
	/// <summary>
	/// A card: its model, star, quality and grade, its table data, and the guild mercenary fields (slot
	/// index, owner, hold time, rent). The card system's members are in CardVO.Cards.cs.
	/// </summary>
	public partial class CardVO
	{
		public int Id;
		public int Index;
		public int CardModelId;
		public int CardStar;
		public int CardQuality;
		public int CardGrade;
		public CardSkillDataVO FixedData;
		public string PlayerName;
		public int HoldTime;
		public int RentGangCoin;
		public byte IsRent;
	}
}

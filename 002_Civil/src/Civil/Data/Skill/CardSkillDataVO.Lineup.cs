namespace Civil.Data.Skill
{
	/// <summary>
	/// What the lineup screen checks of a card: its troop type (the lineup rule's filter), how many times
	/// it may stand in one lineup, and its background image (1002 marks it with a sign).
	/// </summary>
	public partial class CardSkillDataVO
	{
		public int MaxCount = 1;
		public int BackGroundImage;

		public int TroopType { get { return Troop.troop_type; } }
	}
}

namespace Civil.Data.Skill
{
	/// <summary>
	/// The fixed (table) data of a card, as CardVO.FixedData.
	/// </summary>
	public partial class CardSkillDataVO
	{
		public int CardId;
		public string Name;
		public string Info;
		public int Star;
		public int QualityLevel;
		public int CardAtlasType;
		/// <summary>The card's piece item (the card table's row doesn't name it).</summary>
		public int CardItemId;
		public Civil.Const.CardDataType CardType;

		public void Parse(CardData data)
		{
			CardId = data.id;
			Name = data.name;
			Info = data.info;
			Star = data.star;
			QualityLevel = data.quality_level;
			CardAtlasType = data.altasType;
		}
	}
}

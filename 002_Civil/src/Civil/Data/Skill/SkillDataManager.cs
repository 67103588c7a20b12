namespace Civil.Data.Skill
{
	/// <summary>
	/// The cards' table data by model id.
	/// </summary>
	public partial class SkillDataManager
	{
		/// <summary>
		/// The card table's row for the id as a CardSkillDataVO; null when the table lacks it.
		/// </summary>
		public static CardSkillDataVO GetCardSkill(int cardId)
		{
			CardData data = DATA.GetItemInFileById("card", cardId) as CardData;
			if (data == null)
			{
				return null;
			}
			CardSkillDataVO vo = new CardSkillDataVO();
			vo.Parse(data);
			return vo;
		}
	}
}

namespace Civil.Data.Skill
{
	/// <summary>
	/// What a card deploys in battle, from the troop row that names the card: the troop, its food
	/// cost and its first skill.
	/// </summary>
	public partial class CardSkillDataVO
	{
		TroopData Troop { get { return GlobalData.TroopDataMng.GetTroopByCardId(CardId); } }

		public int TroopModelId { get { return Troop.id; } }

		public int Provision { get { return Troop.food; } }

		public int BaseSkillId
		{
			get
			{
				int id;
				string skills = Troop.skill_id;
				int.TryParse(string.IsNullOrEmpty(skills) ? "" : skills.Split(',')[0], out id);
				return id;
			}
		}
	}
}

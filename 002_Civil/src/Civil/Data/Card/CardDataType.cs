namespace Civil.Const
{
	/// <summary>
	/// Kind of a card. The names come in three styles from different screens; the ones with the same
	/// meaning share a value (a troop card, a skill card, a hero/general card, a mercenary).
	/// </summary>
	public enum CardDataType
	{
		CARD_NULL,
		CARD,
		CARD_TROOP,
		CARD_SKILL,
		CARD_MERCENARY,
		HERO,
		MAGIC_CARD,
		TROOP_CARD = CARD_TROOP,
		Troop = CARD_TROOP,
		Soldier = CARD_TROOP,
		SoldierBase = CARD_TROOP,
		Skill = CARD_SKILL,
		SkillBase = CARD_SKILL,
		MERSENARY = CARD_MERCENARY,
		Hero = HERO,
		GENERAL = HERO,
	}

	/// <summary>The tabs of the lineup card list.</summary>
	public enum LineupCardType
	{
		TROOP,
		SKILL,
		MERCENARY,
	}
}

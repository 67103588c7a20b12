namespace Civil.Const
{
	/// <summary>
	/// Kind of a card. The names come in three styles from different screens; the ones with the same
	/// meaning share a value: a troop card (the starred, upgradable commander card), a skill (magic) card, a mercenary.
	/// </summary>
	public enum CardDataType
	{
		CARD_NULL,
		CARD_TROOP,
		CARD_SKILL,
		CARD_MERCENARY,
		CARD = CARD_TROOP,
		HERO = CARD_TROOP,
		MAGIC_CARD = CARD_SKILL,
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

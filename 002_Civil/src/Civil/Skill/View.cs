namespace Civil.Skill.View
{
	/// <summary>Whom a skill aims at (the templates' camp): 0 both sides, 1 enemies, 2 own side.</summary>
	public enum Camp
	{
		CAMP_BOTH = 0, CAMP_ENEMY = 1, CAMP_SELF = 2,
	}

	/// <summary>The unit kinds a skill takes (types=); 0 takes every kind.</summary>
	public enum BaseType
	{
		ALL = 0,
	}
}

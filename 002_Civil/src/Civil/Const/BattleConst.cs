namespace Civil.Const
{
	/// <summary>
	/// The side a unit belongs to: 1 is the player's own side (camp 1, red), 2 the enemy's (camp 2, blue).
	/// </summary>
	public enum Force
	{
		None = 0,
		SELF = 1, ally = 1, Mine = 1, Player = 1, FORCE_MINE = 1, force_1 = 1, A = 1, Red = 1,
		ENERMY = 2, Enemy = 2, B = 2, Blue = 2,
	}

	/// <summary>
	/// A unit's building type (BType); 0 is an ordinary troop.
	/// </summary>
	public enum BForce
	{
		Troop = 0, MAIN = 1, MAIN_BUILD = 1, IconHero = 2, Monument = 3, AutoRetreatSection = 4, InstantCityFight = 5, PVPRob = 6,
	}

	/// <summary>
	/// The commander portrait's animation state.
	/// </summary>
	public enum GeneralState
	{
		INIT, NORMAL,
	}

	/// <summary>
	/// One commander (general) skill slot of the battle HUD.
	/// </summary>
	public class GeneralSkillDataVO
	{
		public int Index;
		public int SkillId;
		public int BaseSkillId;
		public int Level;
		public int Type;
		public int IconId;
		public int FoodConsume;
		public string SkillName;
		public string SkillInfo;
	}
}

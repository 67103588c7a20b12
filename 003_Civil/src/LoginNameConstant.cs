/// <summary>
/// The parts a random player name is made of: a family name then a given name.
/// </summary>
public static class LoginNameConstant
{
	public static readonly string[] FamilyNames = { "Stone", "River", "Hill", "Frost", "Ash", "Wolf" };
	public static readonly string[] NameStrings = { "ward", "wick", "more", "ley", "brook", "fell" };
}

using System.Collections.Generic;

/// <summary>
/// Hands the war scene the lineup that the lineup screen entered battle with (CardVO entries, null for
/// an empty slot).
/// </summary>
public static class WarSceneLoader
{
	public static List<object> CardList;
}

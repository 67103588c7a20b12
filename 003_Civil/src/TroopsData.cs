/// <summary>
/// Troop table look-ups the battle makes by troop id.
/// </summary>
public static class TroopsData
{
	/// <summary>The troop's radius from the troop table; 0 for an unknown troop.</summary>
	public static float GetTroopRadius(int troopId)
	{
		TroopData data = DATA.GetItemInFileById("troop", troopId) as TroopData;
		return data == null ? 0 : data.radius;
	}
}

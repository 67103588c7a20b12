using System.Collections.Generic;

/// <summary>
/// A row of the qualifying chest table: the common treasure (treasureId) a chest of one type holds.
/// </summary>
public class QualifyingItemVo
{
	public int id;
	public int treasureId;
}

/// <summary>
/// The qualifying chests (table "qualifying_treasure") by chest type, grade tier (Distance) and win streak.
/// </summary>
public class QualifyingManager
{
	private static IEnumerable<Qualifying_treasureData> Rows()
	{
		foreach (object row in ((Dictionary<int, object>)DATA.GetItemsByFilename("qualifying_treasure")).Values)
			yield return (Qualifying_treasureData)row;
	}

	/// <summary>The id of the chest of this type for the tier and streak target; 0 when none.</summary>
	public int GetTreasureByIdDistance(int type, int distance, int wins)
	{
		foreach (Qualifying_treasureData row in Rows())
			if (row.treasure_type == type && row.big_rank_id == distance && row.wins == wins)
				return row.id;
		return 0;
	}

	public QualifyingItemVo GetQualifyingById(int id)
	{
		foreach (Qualifying_treasureData row in Rows())
			if (row.id == id)
				return new QualifyingItemVo { id = row.id, treasureId = row.treasure_id };
		return null;
	}
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The big map's positions (rows of bigmap_coordinate), by id; a city stands at its coordinate_id.
/// </summary>
public static class BigMapCoordinate
{
	public static Dictionary<int, Vector3> Map
	{
		get
		{
			Dictionary<int, Vector3> map = new Dictionary<int, Vector3>();
			foreach (Bigmap_coordinateData row in ((Dictionary<int, object>)DATA.GetItemsByFilename("bigmap_coordinate")).Values)
				map[row.id] = new Vector3(row.x, row.y, 0);
			return map;
		}
	}
}

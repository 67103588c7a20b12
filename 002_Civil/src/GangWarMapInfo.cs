using System.Collections.Generic;

/// <summary>
/// Layout of the guild-war map: one point per gang_war_loc row (its type and position), the row id being the
/// map id (0 and 1 are the spawn camps).
/// </summary>
public class GangWarMapInfo
{
	public class Point
	{
		public float x;
		public float y;
		public int type;
	}

	public class MapInfo
	{
		public List<Point> points = new List<Point>();
	}

	public static MapInfo ParseMapInfo()
	{
		MapInfo info = new MapInfo();
		var rows = DATA.GetItemsByFilename("gang_war_loc") as Dictionary<int, object>;
		if (rows == null)
		{
			return info;
		}
		foreach (Gang_war_locData row in rows.Values)
		{
			while (info.points.Count <= row.id)
			{
				info.points.Add(new Point());
			}
			info.points[row.id] = new Point { x = row.x, y = row.y, type = row.type };
		}
		return info;
	}
}

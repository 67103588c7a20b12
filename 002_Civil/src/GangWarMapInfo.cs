using System.Collections.Generic;

/// <summary>
/// Layout of the guild-war map: one point per gang_war_point row, the row id being the map id (0 and 1
/// are the spawn camps). Positions and types are filled by the map's owner.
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
		var rows = DATA.GetItemsByFilename("gang_war_point") as Dictionary<int, object>;
		if (rows == null)
		{
			return info;
		}
		foreach (int id in rows.Keys)
		{
			while (info.points.Count <= id)
			{
				info.points.Add(new Point());
			}
		}
		return info;
	}
}

/*
 * Holds the world map as dictionaries of nodes, lines and coordinate points keyed by id. Init
 * clears and reloads Points from bigmap_coordinate and Lines from city_waypoint. Each line
 * resolves its endpoints against Nodes, so Nodes must be filled before Init runs. Each Add throws
 * on a repeated id, which stops loading partway through that table.
 */
using Role.Data;
using System;
using System.Collections.Generic;
namespace GameData
{
    public class CitySystemMap
    {
        // 节点
        public Dictionary<int, CitySystemNode> Nodes = new Dictionary<int, CitySystemNode>();

        //线路
        public Dictionary<int, CitySystemLine> Lines = new Dictionary<int, CitySystemLine>();

        /// <summary>
        /// Coordinates keyed by PointId, as Init fills them.
        /// </summary>
        public Dictionary<int, CitySystemPoint> Points = new Dictionary<int, CitySystemPoint>();

        public void SetData(Dictionary<string, object> value)
        {
            try
            {

            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError("something wrong in CitySystemMap SetData");
            }
        }

        public void Init()
        {
            Dictionary<int, object> data1 = DATA.GetItemsByFilename("bigmap_coordinate") as Dictionary<int, object>;
            Dictionary<int, object>.Enumerator enumerator1 = data1.GetEnumerator();
            // Cleared before reading, so a repeated Init does not hit duplicate keys.
            Points.Clear();
            while (enumerator1.MoveNext())
            {
                var vo = new CitySystemPoint();
                vo.SetData((Bigmap_coordinateData)enumerator1.Current.Value);
                Points.Add(vo.PointId, vo);
            }
            // Lines are built after points, but they resolve their endpoints only against Nodes,
            // not against Points.
            Dictionary<int, object> data = DATA.GetItemsByFilename("city_waypoint") as Dictionary<int, object>;
            Dictionary<int, object>.Enumerator enumerator = data.GetEnumerator();
            Lines.Clear();
            while (enumerator.MoveNext())
            {
                var vo = new CitySystemLine();
                vo.SetData((City_waypointData)enumerator.Current.Value,this);
                Lines.Add(vo.LineId, vo);
            }
        }
    }

    
}

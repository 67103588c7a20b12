/*
 * Links two map nodes through a city_waypoint row with an id and a distance. Both endpoints are
 * looked up in map.Nodes, so those ids must already be present there. If an endpoint is missing,
 * the error is only logged and the remaining fields stay unset.
 */
using System;
using System.Collections.Generic;

namespace GameData
{
    public class CitySystemLine
    {
        public int LineId;
        public int Distance;
        public CitySystemNode Node1;
        public CitySystemNode Node2;
        public List<CitySystemPoint> WayPoints;

        public void SetData(City_waypointData value, CitySystemMap map)
        {
            try
            {
                LineId = value.id;
                Distance = value.distance;
                Node1 = map.Nodes[value.from];
                Node2 = map.Nodes[value.to];
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError("something wrong in CitySystemLine SetData");
            }
        }
    }
}

/*
 * Holds one city_award row: the city id and its award ids, parsed from a comma-separated string.
 * ParseXML appends without clearing, so calling it twice adds the awards again, and int.Parse
 * throws on any piece that is not a whole number.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace GameData
{
    public class CityDiscoveryAwardVo
    {
        private int cityId;
        public int CityId
        {
            get { return cityId; }
        }

        private List<int> list_award;
        public List<int> Awards
        {
            get { return list_award; }
        }

        public CityDiscoveryAwardVo()
        {
            list_award = new List<int>();
        }

        public void ParseXML(City_awardData data)
        {
            cityId = data.cityid;
            string[] vo1 = data.awards.Split(new char[]{','});
            for (int i = 0,count = vo1.Length; i < count; i++)
            {
                list_award.Add(int.Parse(vo1[i]));
            }
        }
    }
}

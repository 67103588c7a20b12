/*
 * Groups cities from the city_group table; cities join the list through the
 * CitySystemItemVo.BelongGroup setter. FirstCity reorders the list by ascending Id and returns the
 * first city, and it throws when the group holds no city.
 */
using System.Collections.Generic;
using System.Linq;
namespace GameData
{
    public class CitySystemGroupVo
    {
        public int GroupId;
        private bool isOpen;
        private bool isFirst;
        public List<CitySystemItemVo> cities = new List<CitySystemItemVo>();

        public bool IsOpen
        {
            set;
            get;
        }
        public City_groupData BaseData {
            get;
            private set;
        }
        public void SetData(listCityGroup group)
        {
            this.GroupId = group.group;
        }
        public void SetData(City_groupData city_groupData)
        {
            this.GroupId = city_groupData.id;
            this.BaseData = city_groupData;
        }

        public CitySystemItemVo FirstCity()
        {
            if (!isFirst)
            {
                cities = cities.OrderBy(i => i.Id).ToList();
            }
            return cities[0];
        }

    }
}
